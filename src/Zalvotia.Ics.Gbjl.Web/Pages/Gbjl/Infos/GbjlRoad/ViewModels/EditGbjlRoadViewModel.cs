/*
 * Form fields for editing a road: the same editable fields as the create form, except that the
 * section appears only as a read-only name instead of a selectable id.
 */
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad.ViewModels
{
    public class EditGbjlRoadViewModel
    {
        /// <summary>
        /// Displayed but not editable. The model has no SectionId, so this form sends no section
        /// id.
        /// </summary>
        [ReadOnlyInput(true)]
        [Display(Name = "GbjlRoadSectionId")]
        public string SectionName { get; set; }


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
