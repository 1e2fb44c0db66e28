/*
 * Prepares the member daily report page. It loads projects, sections, departments and jobs from
 * four app services into name/id dropdown lists, each with a blank first option. It presets the
 * report date to today. The nested filter input combines those list-backed ids with a date, a
 * free-text name and a point-type choice, and SelectItems links each id to its list by property
 * name.
 */
using Zalvotia.Ics.Gbjl.Enums;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Reports.MemberDaily
{
    public class IndexModel : GbjlPageModel
    {
        public List<SelectListItem> ProjectList { get; set; }
        public List<SelectListItem> SectionList { get; set; }
        public List<SelectListItem> DepartmentList { get; set; }
        public List<SelectListItem> JobList { get; set; }
        public GbjlMemberFilterInput Filter { get; set; }
        /// <summary>
        /// Each of these is resolved through LazyServiceProvider whenever the property is read.
        /// </summary>
        private IGbjlProjectAppService _projectService => LazyServiceProvider.GetRequiredService<IGbjlProjectAppService>();
        private IGbjlSectionAppService _sectionAppService => LazyServiceProvider.GetRequiredService<IGbjlSectionAppService>();
        private IGbjlDepartmentAppService _departmentService => LazyServiceProvider.GetRequiredService<IGbjlDepartmentAppService>();
        private IGbjlJobAppService _jobService => LazyServiceProvider.GetRequiredService<IGbjlJobAppService>();
        public virtual async Task OnGetAsync()
        {
            var projects = await _projectService.GetAllListAsync();
            ProjectList = projects.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            // The blank option at index 0 binds to a null ProjectId, so an untouched dropdown
            // applies no project filter.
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

            // Only Date gets a preset value. The ids, Name and PointType keep their defaults until
            // the user changes them.
            Filter = new GbjlMemberFilterInput
            {
                Date = DateTime.Today,
            };
        }

        public class GbjlMemberFilterInput
        {
            /// <summary>
            /// Date is not nullable, so it always holds a value. If it is not bound, it falls back
            /// to DateTime's default value instead of null.
            /// </summary>
            [Display(Name = "ReportMemberDailyDate")]
            public DateTime Date { get; set; }

            [SelectItems(nameof(ProjectList))]
            [Display(Name = "GbjlMemberProject")]
            public Guid? ProjectId { get; set; }

            [SelectItems(nameof(SectionList))]
            [Display(Name = "GbjlMemberSection")]
            public Guid? SectionId { get; set; }

            [SelectItems(nameof(DepartmentList))]
            [Display(Name = "GbjlMemberDepartment")]
            public Guid? DepartmentId { get; set; }

            [SelectItems(nameof(JobList))]
            [Display(Name = "GbjlMemberJob")]
            public Guid? JobId { get; set; }

            /// <summary>
            /// Name has no SelectItems, so it is shown as a plain text field, and a null value
            /// means no name filter.
            /// </summary>
            [Display(Name = "GbjlMemberName")]
            public string? Name { get; set; }

            /// <summary>
            /// PointType is a non-nullable enum, so it starts at the enum's default member until
            /// set.
            /// </summary>
            [Display(Name = "GbjlReportPointTypeFilter")]
            public GbjlReportPointTypeFilter PointType { get; set; }
        }
    }
}
