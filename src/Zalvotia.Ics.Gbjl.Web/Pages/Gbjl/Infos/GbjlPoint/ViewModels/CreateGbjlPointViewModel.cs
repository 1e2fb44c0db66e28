/*
 * Form model for creating a point that carries K and L values alongside the name, road,
 * description, coordinates, distance and state. It also has a position type and value that the
 * latitude and longitude variant lacks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels;

public class CreateGbjlPointViewModel
{
    [Required]
    [Display(Name = "GbjlPointName")]
    public string Name { get; set; }

    /// <summary>
    /// The road options come from a page-model property named RoadList, which the hosting page must
    /// fill.
    /// </summary>
    [Required]
    [SelectItems("RoadList")]
    [Display(Name = "GbjlPointRoadId")]
    public Guid RoadId { get; set; }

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
    /// PositionType and PositionValue have no validation attributes, so they can post back at their
    /// defaults or empty.
    /// </summary>
    public GbjlPointPositionType PositionType { get; set; }

    public String PositionValue { get; set; }

    public CreateGbjlPointViewModel()
    {
    }
}
