/*
 * Backs a modal that creates a road. GET starts an empty view model and loads every section into
 * SectionList, which the SectionId field's SelectItems attribute reads by name. POST maps the
 * bound view model to a create DTO, calls the road service and returns 204 No Content.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad
{
    public class CreateModalModel : GbjlPageModel
    {
        private readonly IGbjlRoadAppService _service;
        private readonly IGbjlSectionAppService _sectionService;
        public List<SelectListItem> SectionList { get; set; }

        [BindProperty]
        public CreateGbjlRoadViewModel ViewModel { get; set; }
        public CreateModalModel(IGbjlRoadAppService service, IGbjlSectionAppService sectionService)
        {
            _service = service;
            _sectionService = sectionService;
        }

        public virtual async Task<IActionResult> OnGetAsync()
        {
            // Created only to render the form. POST binds a fresh instance from the submitted
            // form.
            ViewModel = new CreateGbjlRoadViewModel();

            var s = await _sectionService.GetAllListAsync();
            // Sections keep the order the service returns. Unlike the index filter, no blank entry
            // is inserted here.
            SectionList = s.Items.Select(x => new SelectListItem()
            {
                Text = x.Name,
                Value = x.Id.ToString()

            }).ToList();
            return Page();
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createDto = ObjectMapper.Map<CreateGbjlRoadViewModel, CreateGbjlRoadDto>(ViewModel);
            await _service.CreateAsync(createDto);
            return NoContent();
        }

        
    }
}
