/*
 * Holds the fields of the form for editing a point. Unlike the create form it has no road id, so
 * the road is shown by name and cannot be changed through this model.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels
{
    public class EditGbjlPointKViewModel
    {
        /// <summary>
        /// Rendered as a read-only input, so it is for display only and not meant to be edited.
        /// </summary>
        [ReadOnlyInput]
        [Display(Name = "GbjlPointRoadId")]
        public string RoadName { get; set; }

        [Required]
        [Display(Name = "GbjlPointName")]
        public string Name { get; set; }

        /// <summary>
        /// Not required, so an empty text area binds as null.
        /// </summary>
        [TextArea(Rows = 3)]
        [Display(Name = "GbjlPointDescription")]
        public string Description { get; set; }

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
