/*
 * Backs a modal that edits one point. Id is bound on GET as well as POST and written into a hidden
 * input, so the id that loaded the record is the one posted back. GET maps the fetched DTO into
 * the view model, and POST maps it back to an update DTO and returns 204 No Content.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint
{
    public class EditModalModel : GbjlPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        [BindProperty]
        public EditGbjlPointViewModel ViewModel { get; set; }

        private readonly IGbjlPointAppService _service;
        public EditModalModel(IGbjlPointAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlPointDto, EditGbjlPointViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditGbjlPointViewModel, UpdateGbjlPointDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
