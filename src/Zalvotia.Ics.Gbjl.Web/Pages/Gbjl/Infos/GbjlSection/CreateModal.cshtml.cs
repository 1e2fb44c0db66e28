/*
 * Serves the pop-up that creates a section. GET starts an empty form and fills the project
 * dropdown. POST maps the bound form to a create DTO, saves it through the section service and
 * returns 204 so the modal can close.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSection.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSection
{
    /// <summary>
    /// Modal page for creating a section; the project picker is filled on GET only.
    /// </summary>
    public class CreateModalModel : GbjlPageModel
    {
        private readonly IGbjlSectionAppService _service;
        private readonly IGbjlProjectAppService _projectService;
        public List<SelectListItem> ProjectList { get; set; }

        [BindProperty]
        public CreateGbjlSectionViewModel ViewModel { get; set; }
        public CreateModalModel(IGbjlSectionAppService service, IGbjlProjectAppService projectService)
        {
            _service = service;
            _projectService = projectService;
        }

        public virtual async Task<IActionResult> OnGetAsync()
        {
            // A new view model gives the form its default values before the page renders.
            ViewModel = new CreateGbjlSectionViewModel();

            var p = await _projectService.GetAllListAsync();
            // Unlike the other pickers, no blank first entry is inserted here, so the browser
            // shows the first project unless another option matches. An empty project list leaves
            // the dropdown with no options.
            ProjectList = p.Items.Select(x => new SelectListItem()
            {
                Text = x.Name,
                Value = x.Id.ToString()

            }).ToList();
            return Page();
        }

        /// <summary>
        /// ProjectList is not rebuilt on POST, so this handler cannot redisplay the form. It only
        /// saves and returns 204.
        /// </summary>
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createDto = ObjectMapper.Map<CreateGbjlSectionViewModel, CreateGbjlSectionDto>(ViewModel);
            await _service.CreateAsync(createDto);
            return NoContent();
        }
    }
}
