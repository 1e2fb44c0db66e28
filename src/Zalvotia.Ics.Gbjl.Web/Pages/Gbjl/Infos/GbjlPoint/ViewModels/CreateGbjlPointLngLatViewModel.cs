/*
 * Form model for creating a point placed by latitude and longitude, with a road, description,
 * distance and state. Its attributes set both validation and how each field is rendered.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels;

public class CreateGbjlPointLngLatViewModel
{
    [Required]
    [Display(Name = "GbjlPointName")]
    public string Name { get; set; }

    /// <summary>
    /// The road options come from a page-model property named RoadList, so any page that renders
    /// this form has to supply that list.
    /// </summary>
    [Required]
    [SelectItems("RoadList")]
    [Display(Name = "GbjlPointRoadId")]
    public Guid RoadId { get; set; }

    /// <summary>
    /// This is the only field here without Required, so a point can be created with no description.
    /// </summary>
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

    public CreateGbjlPointLngLatViewModel()
    {
    }
}
