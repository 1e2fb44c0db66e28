/*
 * Page model for the daily record list page. The GET handler loads every project, section,
 * department and job in turn, awaiting each one. It turns each set into a dropdown list that
 * starts with a blank option. It then seeds a filter whose date range covers the last month. The
 * nested filter class binds its id fields to those lists by property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Infos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlDailyRecord;

public class IndexModel : GbjlPageModel
{
    #region init list

    public List<SelectListItem> ProjectList { get; set; }

    public List<SelectListItem> SectionList { get; set; }

    public List<SelectListItem> DepartmentList { get; set; }

    public List<SelectListItem> JobList { get; set; }

    #endregion

    /// <summary>
    /// Not marked for binding, so it only carries default values into the rendered form and is null
    /// unless the GET handler has run.
    /// </summary>
    public GbjlDailyRecordFilterInput GbjlDailyRecordFilter { get; set; }
    private IGbjlProjectAppService _projectService => LazyServiceProvider.GetRequiredService<IGbjlProjectAppService>();

    private IGbjlSectionAppService _sectionAppService => LazyServiceProvider.GetRequiredService<IGbjlSectionAppService>();

    private IGbjlDepartmentAppService _departmentService => LazyServiceProvider.GetRequiredService<IGbjlDepartmentAppService>();

    private IGbjlJobAppService _jobService => LazyServiceProvider.GetRequiredService<IGbjlJobAppService>();
    /// <summary>
    /// The four lookups run one after another. Each list is non-null once this returns, even when a
    /// service gives back no items, because the blank entry is always added.
    /// </summary>
    public virtual async Task OnGetAsync()
    {
        var projects = await _projectService.GetAllListAsync();
        ProjectList = projects.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        ProjectList.Insert(0, new SelectListItem("", ""));
        var sections = await _sectionAppService.GetAllListAsync();
        SectionList = sections.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        SectionList.Insert(0, new SelectListItem("", ""));

        var departments = await _departmentService.GetAllListAsync();
        DepartmentList= departments.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        DepartmentList.Insert(0, new SelectListItem("", ""));
        var jobs = await _jobService.GetAllListAsync();
        JobList = jobs.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        JobList.Insert(0, new SelectListItem("", ""));
        // Both ends are midnight values from DateTime.Today. AddMonths keeps the day of the month
        // and clamps it to the last day of a shorter month. So a range started on a month's 31st
        // begins on the previous month's last day.
        GbjlDailyRecordFilter = new GbjlDailyRecordFilterInput()
        {
            StartDate = DateTime.Today.AddMonths(-1),
            EndDate = DateTime.Today

        };
    }

    /// <summary>
    /// Nullable fields let any filter be left empty. A blank dropdown value binds to null rather
    /// than failing.
    /// </summary>
    public class GbjlDailyRecordFilterInput
    {
        [Display(Name = "GbjlDailyRecordStartTime")]
        public DateTime? StartDate { get; set; }

        [Display(Name = "GbjlDailyRecordEndTime")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// SelectItems names a list property on the outer page model. nameof ties it to
        /// ProjectList, so renaming that property keeps the link. The same holds for the three
        /// lists below.
        /// </summary>
        [Display(Name = "GbjlMemberProject")]
        [SelectItems(nameof(ProjectList))]
        public Guid? ProjectId { get; set; }

        [Display(Name = "GbjlMemberSection")]
        [SelectItems(nameof(SectionList))]
        public Guid? SectionId { get; set; }
        [Display(Name = "GbjlMemberDepartment")]
        [SelectItems(nameof(DepartmentList))]
        public Guid? DepartmentId { get; set; }

        [Display(Name = "GbjlMemberJob")]
        [SelectItems(nameof(JobList))]
        public Guid? JobId { get; set; }

        [Display(Name = "GbjlMemberName")]
        public string Name { get; set; }
    }
}
