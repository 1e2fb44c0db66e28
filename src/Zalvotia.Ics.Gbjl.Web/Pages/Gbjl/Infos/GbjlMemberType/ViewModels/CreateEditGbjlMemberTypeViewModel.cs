/*
 * Used by both the create and edit modals for member types. Name, ShortName and OrderNum carry
 * Required, and Description is optional and shown as a three-row text area.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Infos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.Gbjl.Localization;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMemberType.ViewModels;

public class CreateEditGbjlMemberTypeViewModel
{
    [Required]
    [Display(Name = "GbjlMemberTypeName")]
    public string Name { get; set; } = null!;
    
    [Required]
    [Display(Name = "GbjlMemberTypeShortName")]
    public string ShortName { get; set; } = null!;
    
    /// <summary>
    /// Because OrderNum is a non-nullable int, it holds 0 until a value is bound.
    /// </summary>
    [Required]
    [Display(Name = "GbjlMemberTypeOrderNum")]
    public int OrderNum { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "GbjlMemberTypeDescription")]
    public string? Description { get; set; }
}
