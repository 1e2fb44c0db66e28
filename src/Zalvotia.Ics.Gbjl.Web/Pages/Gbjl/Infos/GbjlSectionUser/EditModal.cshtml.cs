/*
 * Backs the modal that edits one section-user link, identified by Id. Id binds on GET as well as
 * POST and is rendered as a hidden input. The same id therefore loads the record in OnGetAsync and
 * is posted back to UpdateAsync in OnPostAsync.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSectionUser.ViewModels;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using System;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSectionUser
{
    public class EditModalModel : GbjlPageModel
    {
        private readonly IGbjlSectionUserAppService _service;
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditGbjlSectionUserViewModel ViewModel { get; set; }

        public EditModalModel(IGbjlSectionUserAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlSectionUserDto, EditGbjlSectionUserViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {

            // No option lists are built here, since the edit view model names none; the row to
            // update is chosen by Id alone.
            var dto = ObjectMapper.Map<EditGbjlSectionUserViewModel, UpdateGbjlSectionUserDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);

            return NoContent();
        }
    }
}
