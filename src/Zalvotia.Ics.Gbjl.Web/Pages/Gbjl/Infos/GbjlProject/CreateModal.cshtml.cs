/*
 * Backs a modal that creates a project. On POST the bound view model is mapped to a create DTO and
 * passed to the project service, and the response is 204 No Content.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlProject
{
    public class CreateModalModel : GbjlPageModel
    {
        private readonly IGbjlProjectAppService _service;



        [BindProperty]
        public CreateGbjlProjectViewModel ViewModel { get; set; }
        public CreateModalModel(IGbjlProjectAppService service)
        {
            _service = service;
        }

        /// <summary>
        /// There is no GET handler, so nothing is loaded before the form is shown.
        /// </summary>
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createDto = ObjectMapper.Map<CreateGbjlProjectViewModel, CreateGbjlProjectDto>(ViewModel);
            await _service.CreateAsync(createDto);
            return NoContent();
        }
    }
}
