/*
 * Form model for editing a point placed by latitude and longitude. It has no road id, so the road
 * is shown only by name and cannot be changed through this form.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels;

public class EditGbjlPointLngLatViewModel
{
    /// <summary>
    /// The label reuses the road id key, though this field holds the road's name as read-only text.
    /// </summary>
    [ReadOnlyInput]
    [Display(Name = "GbjlPointRoadId")]
    public string RoadName { get; set; }

    [Required]
    [Display(Name = "GbjlPointName")]
    public string Name { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "GbjlPointDescription")]
    public string Description { get; set; }

    [Required]
    [Display(Name = "GbjlPointLat")]
    public double Lat { get; set; }

    [Required]
    [Display(Name = "GbjlPointLng")]
    public double Lng { get; set; }

    [Required]
    [Display(Name = "GbjlPointDistance")]
    public double Distance { get; set; }

    [Required]
    [Display(Name = "GbjlPointState")]
    public GbjlPointState State { get; set; }

    public EditGbjlPointLngLatViewModel()
    {
    }
}
