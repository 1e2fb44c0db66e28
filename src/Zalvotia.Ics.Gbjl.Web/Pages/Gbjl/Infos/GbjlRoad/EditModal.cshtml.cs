/*
 * Backs a modal that edits one road. Id is bound on GET and POST and carried in a hidden input.
 * GET fetches the road and maps it to the view model, which shows the section by name only. POST
 * maps the view model back to an update DTO, updates that Id and returns 204 No Content.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad
{
    public class EditModalModel : GbjlPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        [BindProperty]
        public EditGbjlRoadViewModel ViewModel { get; set; }

        private readonly IGbjlRoadAppService _service;
        public EditModalModel(IGbjlRoadAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlRoadDto, EditGbjlRoadViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditGbjlRoadViewModel, UpdateGbjlRoadDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
