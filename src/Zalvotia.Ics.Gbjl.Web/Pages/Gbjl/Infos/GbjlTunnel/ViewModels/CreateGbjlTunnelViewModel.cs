/*
 * Holds the form fields for creating a tunnel: a required road chosen from RoadList, a required
 * name and an optional three-row description.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTunnel.ViewModels;

public class CreateGbjlTunnelViewModel
{
    /// <summary>
    /// The road options are read from the page property named RoadList, so that name must stay in
    /// step with the page model.
    /// </summary>
    [Required]
    [SelectItems("RoadList")]
    [Display(Name = "GbjlTunnelRoadId")]
    public Guid RoadId { get; set; }

    [Required]
    [Display(Name = "GbjlTunnelName")]
    public string Name { get; set; }

    [TextArea(Rows = 3)]
    [Display(Name = "GbjlTunnelDescription")]
    public string Description { get; set; }
}
