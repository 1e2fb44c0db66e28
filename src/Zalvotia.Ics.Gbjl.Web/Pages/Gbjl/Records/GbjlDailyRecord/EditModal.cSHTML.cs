/*
 * Backs the edit modal over two requests. GET loads the record by Id and maps its DTO into the
 * edit view model that the form renders. POST maps the posted view model to an update DTO, saves
 * it under the same Id and replies 204 with no body.
 */
using Zalvotia.Ics.Gbjl.Records;
using Zalvotia.Ics.Gbjl.Records.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlDailyRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlDailyRecord
{
    public class EditModalModel : GbjlPageModel
    {
        private readonly IGbjlDailyRecordAppService _service;

        /// <summary>
        /// HiddenInput makes the form carry Id as a hidden field, so the POST receives it back.
        /// SupportsGet lets the GET request bind it first, before the record is loaded.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditGbjlDailyRecordViewModel ViewModel { get; set; }

        public EditModalModel(IGbjlDailyRecordAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var record = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlDailyRecordDto, EditGbjlDailyRecordViewModel>(record);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditGbjlDailyRecordViewModel, UpdateGbjlDailyRecordDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
