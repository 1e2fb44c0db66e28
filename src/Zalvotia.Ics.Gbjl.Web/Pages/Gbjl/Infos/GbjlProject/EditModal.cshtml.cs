/*
 * Backs a modal that edits one project. The hidden, GET-bindable Id names the record on both
 * requests. GET loads the project and maps it to the view model. POST maps the view model to an
 * update DTO, updates that Id and returns 204 No Content.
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
    public class EditModalModel : GbjlPageModel
    {
        /// <summary>
        /// HiddenInput makes the form post the Id back, and SupportsGet lets the GET request set
        /// it.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditGbjlProjectViewModel ViewModel { get; set; }

        private readonly IGbjlProjectAppService _service;
        public EditModalModel(IGbjlProjectAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlProjectDto, EditGbjlProjectViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditGbjlProjectViewModel, UpdateGbjlProjectDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
