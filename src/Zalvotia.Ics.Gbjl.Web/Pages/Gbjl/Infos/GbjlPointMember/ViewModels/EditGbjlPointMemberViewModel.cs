/*
 * Form model for editing a point-member link. The point and member show only as read-only names
 * and the description is the only editable field, so the link's point, member and type stay fixed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember.ViewModels;

public class EditGbjlPointMemberViewModel
{

    [ReadOnlyInput(true)]
    [Display(Name = "GbjlPointMemberPointId")]
    public String PointName { get; set; }
    
    [ReadOnlyInput(true)]
    [Display(Name = "GbjlPointMemberMemberId")]
    public string MemberName { get; set; }

    [Display(Name = "GbjlPointMemberDescription")]
    public string Description { get; set; }

    public EditGbjlPointMemberViewModel()
    {
    }
}
