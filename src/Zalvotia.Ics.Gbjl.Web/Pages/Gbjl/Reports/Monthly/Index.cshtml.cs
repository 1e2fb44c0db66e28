/*
 * Razor page model for the monthly report filter. It offers the current month and the 11 before
 * it, newest first. Each shows as "yyyy-MM" and posts the first day as "yyyy-MM-01".
 */
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Reports.Monthly
{
    public class IndexModel : GbjlPageModel
    {
        public List<SelectListItem> MonthList { get; set; }
        public GbjlReportMonthlyFilterInput Filter { get; set; }
        public virtual async Task OnGetAsync()
        {
            MonthList = new List<SelectListItem>();
            // i = 0 gives the current month and i = 11 the month eleven back.
            for (int i = 0; i < 12; i++)
            {
                string ds = DateTime.Today.AddMonths(-i).ToString("yyyy-MM");
                MonthList.Add(new SelectListItem(ds, ds + "-01"));
            }
            // Date starts null, so no month value is preselected in the model.
            Filter = new GbjlReportMonthlyFilterInput();
        }
        public class GbjlReportMonthlyFilterInput
        {
            [SelectItems(nameof(MonthList))]
            [Display(Name = nameof(GbjlResource.GbjlDailyRecordStartTime))]
            public string Date { get; set; }
        }
    }
}
