/*
 * Razor page model for the member monthly report filter form. On GET it fills the month and lookup
 * dropdowns, then sets a default Filter for the view to render. The month list covers the current
 * month and the 23 before it. Project, section, department and job lists are built from the full
 * lists returned by their application services, each with a blank first entry. The nested
 * GbjlMemberFilterInput names these lists through SelectItems, so OnGetAsync must fill them before
 * the form is rendered.
 */
using Zalvotia.Ics.Gbjl.Enums;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Localization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Identity;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Reports.MemberMonthly
{
    public class IndexModel : GbjlPageModel
    {
        public List<SelectListItem> MonthlyList { get; set; }
        public List<SelectListItem> ProjectList { get; set; }
        public List<SelectListItem> SectionList { get; set; }
        public List<SelectListItem> DepartmentList { get; set; }
        public List<SelectListItem> JobList { get; set; }
        public GbjlMemberFilterInput Filter { get; set; }

        /// <summary>
        /// These services are resolved on first use from LazyServiceProvider instead of being
        /// injected through the constructor.
        /// </summary>
        private IGbjlProjectAppService _projectService => LazyServiceProvider
            .GetRequiredService<IGbjlProjectAppService>();
        private IGbjlSectionAppService _sectionAppService => LazyServiceProvider
            .GetRequiredService<IGbjlSectionAppService>();
        private IGbjlDepartmentAppService _departmentService => LazyServiceProvider
            .GetRequiredService<IGbjlDepartmentAppService>();
        private IGbjlJobAppService _jobService => LazyServiceProvider
            .GetRequiredService<IGbjlJobAppService>();
        public virtual async Task OnGetAsync()
        {
            MonthlyList = new List<SelectListItem>();
            // i = 0 is the current month and i = 23 is 23 months back, so newest comes first. The
            // text is "yyyy-MM" and the value is the first day of that month as "yyyy-MM-01".
            for (int i = 0; i < 24; i++)
            {
                var dt = DateTime.Today.AddMonths(-i);
                MonthlyList.Add(new SelectListItem(dt.ToString("yyyy-MM"), dt.ToString("yyyy-MM-01")));
            }
            var projects = await _projectService.GetAllListAsync();
            ProjectList = projects.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            // The blank option at index 0 lets the user leave the filter unset. Its empty value
            // binds to null on the Guid? property.
            ProjectList.Insert(0, new SelectListItem("", ""));
            var sections = await _sectionAppService.GetAllListAsync();
            SectionList = sections.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            SectionList.Insert(0, new SelectListItem("", ""));
            var departments = await _departmentService.GetAllListAsync();
            DepartmentList = departments.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            DepartmentList.Insert(0, new SelectListItem("", ""));
            var jobs = await _jobService.GetAllListAsync();
            JobList = jobs.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            JobList.Insert(0, new SelectListItem("", ""));
            // Only Date gets a default of today. Monthly, the ids and Name stay null, and
            // PointType keeps its enum default.
            Filter = new GbjlMemberFilterInput { Date = DateTime.Today };
        }
        public class GbjlMemberFilterInput
        {
            /// <summary>
            /// Monthly and Date share the same display name. Monthly holds the "yyyy-MM-01" string
            /// from MonthlyList, while Date is a separate DateTime.
            /// </summary>
            [SelectItems(nameof(MonthlyList))]
            [Display(Name = nameof(GbjlResource.ReportMemberDailyDate))]
            public string? Monthly { get; set; }

            [Display(Name = nameof(GbjlResource.ReportMemberDailyDate))]
            public DateTime Date { get; set; }
            [SelectItems(nameof(ProjectList))]
            [Display(Name = nameof(GbjlResource.GbjlMemberProject))]
            public Guid? ProjectId { get; set; }
            [SelectItems(nameof(SectionList))]
            [Display(Name = nameof(GbjlResource.GbjlMemberSection))]
            public Guid? SectionId { get; set; }
            [SelectItems(nameof(DepartmentList))]
            [Display(Name = nameof(GbjlResource.GbjlMemberDepartment))]
            public Guid? DepartmentId { get; set; }
            [SelectItems(nameof(JobList))]
            [Display(Name = nameof(GbjlResource.GbjlMemberJob))]
            public Guid? JobId { get; set; }
            [Display(Name = nameof(GbjlResource.GbjlMemberName))]
            public string? Name { get; set; }
            /// <summary>
            /// Being a non-nullable enum, PointType always binds to a value and falls back to its
            /// default member when no value is posted.
            /// </summary>
            [Display(Name = nameof(GbjlResource.GbjlReportPointTypeFilter))]
            public GbjlReportPointTypeFilter PointType { get; set; }
        }
    }
}
