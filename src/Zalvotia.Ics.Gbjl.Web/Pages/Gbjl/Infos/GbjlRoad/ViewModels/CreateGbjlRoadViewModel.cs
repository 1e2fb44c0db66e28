/*
 * Form fields for creating a road: its section, a required name and order number, a color, and
 * three five-row text areas for the description and two data fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad.ViewModels
{
    public class CreateGbjlRoadViewModel
    {
        /// <summary>
        /// The string must match the page model's SectionList property name, or the dropdown finds
        /// no items.
        /// </summary>
        [SelectItems("SectionList")]
            [Display(Name = "GbjlRoadSectionId")]
            public Guid? SectionId { get; set; }


        [Required]
        [Display(Name = "GbjlRoadName")]
        public string Name { get; set; }
    


        [Required]
        [Display(Name = "GbjlRoadOrderNum")]
        public int OrderNum { get; set; }
    


        [Display(Name = "GbjlRoadColor")]
        public string Color { get; set; }
    


        [TextArea(Rows = 5)]
        [Display(Name = "GbjlRoadDescription")]
        public string Description { get; set; }
    

        [TextArea(Rows = 5)]
        [Display(Name = "GbjlRoadData")]
        public string Data { get; set; }
    

        [TextArea(Rows = 5)]
        [Display(Name = "GbjlRoadData2")]
        public string Data2 { get; set; }
    
    }
}
