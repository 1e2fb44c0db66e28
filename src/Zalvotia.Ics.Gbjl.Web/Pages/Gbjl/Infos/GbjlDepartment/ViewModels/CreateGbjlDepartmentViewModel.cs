/*
 * Form fields for a new department, which the create modal maps into CreateGbjlDepartmentDto.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Infos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.Gbjl.Localization;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlDepartment.ViewModels;

public class CreateGbjlDepartmentViewModel
{
    /// <summary>
    /// Required makes model validation reject a null or empty Name.
    /// </summary>
    [Required]
    [Display(Name = "GbjlDepartmentName")]
    public string Name { get; set; } = null!;

    [TextArea(Rows = 3)]
    [Display(Name = "GbjlDepartmentDescription")]
    public string? Description { get; set; }
}
