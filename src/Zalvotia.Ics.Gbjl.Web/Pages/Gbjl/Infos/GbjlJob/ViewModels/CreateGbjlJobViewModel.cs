/*
 * Input for the job create modal, mapped to CreateGbjlJobDto. Name is mandatory and Description is
 * optional.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Infos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.Gbjl.Localization;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlJob.ViewModels;

public class CreateGbjlJobViewModel
{
    /// <summary>
    /// Validation fails when Name is null or an empty string.
    /// </summary>
    [Required]
    [Display(Name = "GbjlJobName")]
    public string Name { get; set; } = null!;

    [TextArea(Rows = 3)]
    [Display(Name = "GbjlJobDescription")]
    public string? Description { get; set; }
}
