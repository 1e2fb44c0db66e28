/*
 * Holds the fields of the form for creating a point. ABP's dynamic form renders each property as
 * an input according to its attributes, and the posted values are checked against the data
 * annotations during model binding.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels
{
    public class CreateGbjlPointKViewModel
    {
        [Required]
        [Display(Name = "GbjlPointName")]
        public string Name { get; set; }

        /// <summary>
        /// Rendered as a dropdown whose options come from the page model's RoadList property.
        /// Required does not reject Guid.Empty, because a non-nullable Guid is never null.
        /// </summary>
        [Required]
        [SelectItems("RoadList")]
        [Display(Name = "GbjlPointRoadId")]
        public Guid RoadId { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "GbjlPointDescription")]
        public string Description { get; set; }

        /// <summary>
        /// Required only catches a value that is missing from the post; a posted 0 still passes.
        /// </summary>
        [Required]
        [Display(Name = "GbjlPointK")]
        public double K { get; set; }

        [Required]
        [Display(Name = "GbjlPointDistance")]
        public double Distance { get; set; }

        [Required]
        [Display(Name = "GbjlPointState")]
        public GbjlPointState State { get; set; }
    }
}
