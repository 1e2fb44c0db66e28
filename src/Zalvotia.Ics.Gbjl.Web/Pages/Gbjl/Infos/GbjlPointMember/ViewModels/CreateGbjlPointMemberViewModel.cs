/*
 * Form model for creating a point-member link: a point and a member chosen through their
 * selectors, a member type and a description. The description is the only field without Required.
 */
using Zalvotia.Ics.Gbjl.Enums;
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember.ViewModels;

public class CreateGbjlPointMemberViewModel
{

    [Required]
    [GbjlPointSelector]
    [Display(Name = "GbjlPointMemberPointId")]
    public Guid PointId { get; set; }

    [Required]
    [Display(Name = "GbjlPointMemberMemberType")]
    public GbjlPointMemberType MemberType { get; set; }

    [Required]
    [GbjlMemberSelector]
    [Display(Name = "GbjlPointMemberMemberId")]
    public Guid MemberId { get; set; }

    [Display(Name = "GbjlPointMemberDescription")]
    public string Description { get; set; }

    public CreateGbjlPointMemberViewModel()
    {
    }
}
