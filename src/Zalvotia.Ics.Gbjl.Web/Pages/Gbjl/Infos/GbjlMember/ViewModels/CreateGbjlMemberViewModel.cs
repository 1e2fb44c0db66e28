/*
 * Form fields for creating a member. The ids for project, section, department, job, member type
 * and team are nullable Guids chosen from dropdowns. ProjectName is a separate free-text field.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMember.ViewModels;

public class CreateGbjlMemberViewModel
{
    
    /// <summary>
    /// No validation attributes are set on any field here, so every field is optional as far as
    /// DataAnnotations goes.
    /// </summary>
    [Display(Name = "GbjlMemberName")]
    public string Name { get; set; } = null!;
    
    [Display(Name = "GbjlMemberPhoneNumber")]
    public string? PhoneNumber { get; set; }
    
    [Display(Name = "GbjlMemberPassword")]
    public string? Password { get; set; }
    
    [Display(Name = "GbjlMemberHeadImg")]
    public string? HeadImg { get; set; }
    
    /// <summary>
    /// SelectItems names its option list as a plain string. The page rendering this form must
    /// expose a property with exactly this name, and the same applies to the other dropdown fields
    /// below.
    /// </summary>
    [SelectItems("ProjectList")]
    [Display(Name = "GbjlMemberProject")]
    public Guid? ProjectId { get; set; }
    
    [SelectItems("SectionList")]
    [Display(Name = "GbjlMemberSection")]
    public Guid? SectionId { get; set; }
    
    [Display(Name = "GbjlMemberProjectName")]
    public string? ProjectName { get; set; }
    
    [SelectItems("DepartmentList")]
    [Display(Name = "GbjlMemberDepartment")]
    public Guid? DepartmentId { get; set; }

    [SelectItems("JobList")]
    [Display(Name = "GbjlMemberJob")]
    public Guid? JobId { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "GbjlMemberDescription")]
    public string? Description { get; set; }

    [SelectItems("MemberTypeList")]
    [Display(Name = "GbjlMemberMemberTypeId")]
    public Guid? MemberTypeId { get; set; }

    [SelectItems("TeamList")]
    [Display(Name = "GbjlMemberTeamId")]
    public Guid? TeamId { get; set; }
}
