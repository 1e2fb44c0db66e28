/*
 * Form fields for editing a member. They match the create form plus a Code field, and every id is
 * a nullable Guid picked from a named option list.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMember.ViewModels;

public class EditGbjlMemberViewModel
{
    
    [Display(Name = "GbjlMemberName")]
    public string Name { get; set; } = null!;
    
    /// <summary>
    /// Code appears only in the edit form; the create form has no such field.
    /// </summary>
    [Display(Name = "GbjlMemberCode")]
    public string Code { get; set; } = null!;
    
    [Display(Name = "GbjlMemberPhoneNumber")]
    public string? PhoneNumber { get; set; }
    
    [Display(Name = "GbjlMemberPassword")]
    public string? Password { get; set; }
    
    [Display(Name = "GbjlMemberHeadImg")]
    public string? HeadImg { get; set; }
    
    /// <summary>
    /// The string "ProjectList" is looked up by name on the hosting page when the select renders.
    /// It is not checked at compile time, so renaming the page property means changing this string
    /// too.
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
