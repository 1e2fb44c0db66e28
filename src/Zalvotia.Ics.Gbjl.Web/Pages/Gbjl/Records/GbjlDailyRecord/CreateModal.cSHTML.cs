/*
 * Handles the create-modal form post by mapping the bound view model to a create DTO through
 * ObjectMapper, passing it to the daily-record app service, and answering with an empty 204
 * response instead of a rendered page.
 */
using Zalvotia.Ics.Gbjl.Records;
using Zalvotia.Ics.Gbjl.Records.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlDailyRecord.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlDailyRecord
{
    public class CreateModalModel :GbjlPageModel
    {
        private readonly IGbjlDailyRecordAppService _service;

        public CreateModalModel(IGbjlDailyRecordAppService service)
        {
            _service = service;
        }
        /// <summary>
        /// Filled only on POST, because BindProperty without SupportsGet does not bind on GET
        /// requests.
        /// </summary>
        [BindProperty]
        public CreateGbjlDailyRecordViewModel ViewModel { get; set; }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateGbjlDailyRecordViewModel, CreateGbjlDailyRecordDto>(ViewModel);
            await _service.CreateAsync(dto);
            return NoContent();
        }

    }
}
