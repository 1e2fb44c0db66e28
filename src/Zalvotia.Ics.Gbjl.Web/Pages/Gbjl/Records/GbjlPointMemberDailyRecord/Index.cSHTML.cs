/*
 * Prepares the point-member daily record page. It loads projects, sections and points from three
 * app services into name/id dropdown lists, each with a leading blank option. It then sets a
 * default date range that ends today. The nested filter input links each nullable id to its list
 * by property name and carries the start and end dates shown in the filter form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.Gbjl.Infos;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlPointMemberDailyRecord
{
    public class IndexModel : GbjlPageModel
    {
        public List<SelectListItem> ProjectList { get; set; }
        public List<SelectListItem> SectionList { get; set; }
        public List<SelectListItem> PointList { get; set; }
        public GbjlPointMemberDailyRecordFilterInput Filter { get; set; }

        /// <summary>
        /// Resolved through LazyServiceProvider each time the property is read.
        /// </summary>
        private IGbjlProjectAppService ProjectService => LazyServiceProvider.GetRequiredService<IGbjlProjectAppService>();
        private IGbjlSectionAppService SectionService => LazyServiceProvider.GetRequiredService<IGbjlSectionAppService>();
        private IGbjlPointAppService PointService => LazyServiceProvider.GetRequiredService<IGbjlPointAppService>();

        public virtual async Task OnGetAsync()
        {
            var projects = await ProjectService.GetAllListAsync();
            ProjectList = projects.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            // The blank option at index 0 binds to a null ProjectId, meaning no project filter.
            ProjectList.Insert(0, new SelectListItem("", ""));

            var sections = await SectionService.GetAllListAsync();
            SectionList = sections.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            SectionList.Insert(0, new SelectListItem("", ""));

            var points = await PointService.GetAllListAsync();
            PointList = points.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            PointList.Insert(0, new SelectListItem("", ""));

            // The default range runs from one month before today to today. AddMonths clamps the
            // day to the target month, so a day 31 whose previous month has 30 days becomes day
            // 30.
            Filter = new GbjlPointMemberDailyRecordFilterInput
            {
                StartDate = DateTime.Today.AddMonths(-1),
                EndDate = DateTime.Today
            };
        }

        public class GbjlPointMemberDailyRecordFilterInput
        {
            /// <summary>
            /// Both dates are nullable, so a cleared field binds as null.
            /// </summary>
            [Display(Name = "GbjlPointMemberDailyRecordRecordTime")]
            public DateTime? StartDate { get; set; }

            [Display(Name = "GbjlPointMemberDailyRecordEndTime")]
            public DateTime? EndDate { get; set; }

            [SelectItems(nameof(ProjectList))]
            [Display(Name = "GbjlPointMemberDailyRecordProjectName")]
            public Guid? ProjectId { get; set; }

            [SelectItems(nameof(SectionList))]
            [Display(Name = "GbjlPointMemberDailyRecordSectionName")]
            public Guid? SectionId { get; set; }

            [SelectItems(nameof(PointList))]
            [Display(Name = "GbjlPointMemberDailyRecordPointId")]
            public Guid? PointId { get; set; }
        }
    }
}
