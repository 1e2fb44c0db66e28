/*
 * Builds the dropdown data for the member list page's filter. On GET, four app services are
 * resolved lazily and each one's GetAllListAsync result is turned into a SelectListItem list with
 * the entity Name as text and its Id as value. Each list gets a blank first entry so the filter
 * can stay unset. The lists are filled in sequence, awaiting each service before moving to the
 * next. The nested filter type binds its dropdowns to these lists by property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;


namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMember;

public class IndexModel : GbjlPageModel
{
    /// <summary>
    /// These lists are null until OnGetAsync fills them; the filter fields find them by name.
    /// </summary>
    public List<SelectListItem> ProjectList { get; set; }
    public List<SelectListItem> SectionList { get; set; }
    public List<SelectListItem> DepartmentList { get; set; }
    public List<SelectListItem> JobList { get; set; }

    public GbjlMemberFilterInput? GbjlMemberFilter { get; set; }

    /// <summary>
    /// Each access calls GetRequiredService on LazyServiceProvider instead of using constructor
    /// injection. The call throws if the service cannot be resolved, and the first access happens
    /// inside OnGetAsync.
    /// </summary>
    IGbjlProjectAppService _projectService => LazyServiceProvider.GetRequiredService<IGbjlProjectAppService>();
    IGbjlSectionAppService _sectionAppService => LazyServiceProvider.GetRequiredService<IGbjlSectionAppService>();
    IGbjlDepartmentAppService _departmentService => LazyServiceProvider.GetRequiredService<IGbjlDepartmentAppService>();
    IGbjlJobAppService _jobService => LazyServiceProvider.GetRequiredService<IGbjlJobAppService>();
    
    #region Filter Input
    /// <summary>
    /// Defines the filter form fields. All id filters are nullable Guids, so a blank selection can
    /// stay null.
    /// </summary>
    public class GbjlMemberFilterInput
    {
        /// <summary>
        /// nameof from the nested class resolves to the outer property's name, the string
        /// "ProjectList". The select input then reads its options from that property, so renaming
        /// the property keeps the two in step.
        /// </summary>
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
        /// Renders the name filter as a small form control.
        /// </summary>
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "GbjlMemberName")]
        public string Name { get; set; } = null!;
    }
    #endregion
    
    public virtual async Task OnGetAsync()
    {
        var projectList = await _projectService.GetAllListAsync();
        // Guid.ToString gives the default hyphenated 36-character form, which is used as each
        // option's value.
        ProjectList = projectList.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        // Inserted at index 0 after mapping, so the blank option comes first. When the service
        // returns no items, the list holds just this one entry.
        ProjectList.Insert(0, new SelectListItem("", ""));
        
        var sectionList = await _sectionAppService.GetAllListAsync();
        SectionList = sectionList.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        SectionList.Insert(0, new SelectListItem("", ""));
        
        var departmentList = await _departmentService.GetAllListAsync();
        DepartmentList = departmentList.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        DepartmentList.Insert(0, new SelectListItem("", ""));
        
        var jobList = await _jobService.GetAllListAsync();
        JobList = jobList.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        JobList.Insert(0, new SelectListItem("", ""));
    }
}
