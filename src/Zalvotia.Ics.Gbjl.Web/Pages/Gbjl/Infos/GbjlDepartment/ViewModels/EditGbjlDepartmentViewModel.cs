/*
 * Form model for editing a department: Name is required, Description renders as a three-row text
 * area, and both fields carry display names.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlDepartment.ViewModels;

public class EditGbjlDepartmentViewModel
{
    [Required]
    [Display(Name = "GbjlDepartmentName")]
    public string Name { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "GbjlDepartmentDescription")]
    public string Description { get; set; }
}
