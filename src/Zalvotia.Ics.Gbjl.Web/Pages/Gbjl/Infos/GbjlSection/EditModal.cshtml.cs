/*
 * Serves the pop-up that edits a section. GET loads the record by Id and maps it into the form.
 * POST maps the posted form to an update DTO and saves it under that Id.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSection.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSection
{
    /// <summary>
    /// Modal page for editing a section; the project is shown by name only.
    /// </summary>
    public class EditModalModel : GbjlPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        [BindProperty]
        public EditGbjlSectionViewModel ViewModel { get; set; }

        private readonly IGbjlSectionAppService _service;
        public EditModalModel(IGbjlSectionAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlSectionDto, EditGbjlSectionViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditGbjlSectionViewModel, UpdateGbjlSectionDto>(ViewModel);
            // The record to update is chosen by the bound Id, which comes from the hidden field on
            // POST, not by anything inside the view model.
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
