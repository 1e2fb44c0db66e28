/*
 * Form model for editing a point with K and L values as well as coordinates, distance, state and a
 * position value. The road appears as read-only text, and there is no road id or position type
 * field, so neither can be changed here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels;

public class EditGbjlPointViewModel
{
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
    [Display(Name = "GbjlPointK")]
    public double K { get; set; }

    [Required]
    [Display(Name = "GbjlPointL")]
    public double L { get; set; }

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

    /// <summary>
    /// PositionValue has no validation attribute, so it may post back empty.
    /// </summary>
    public String PositionValue { get; set; }

    public EditGbjlPointViewModel()
    {
    }
}
