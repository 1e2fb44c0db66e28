/*
 * Page model for the road list. GET loads every section into SectionList, with a blank first
 * entry, for the filter form described by GbjlRoadFilterInput.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlRoad
{
    public class IndexModel : GbjlPageModel
    {
        private readonly IGbjlSectionAppService _sectionService;



        public List<SelectListItem> SectionList { get; set; }
        public class GbjlRoadFilterInput
        {
            /// <summary>
            /// nameof refers to the outer page model's SectionList, which this attribute looks up
            /// by name when it renders the select.
            /// </summary>
            [SelectItems(nameof(SectionList))]
            [Display(Name = "GbjlRoadSectionId")]
            public Guid? SectionId { get; set; }



            [Display(Name = "GbjlRoadName")]
            public string Name { get; set; }

        }
        /// <summary>
        /// Not marked [BindProperty], so it only describes the filter form's fields and receives no
        /// request values.
        /// </summary>
        public GbjlRoadFilterInput GbjlRoadFilter { get; set; }
        public IndexModel(IGbjlSectionAppService sectionService)
        {
            _sectionService = sectionService;
        }

        public virtual async Task OnGetAsync()
        {
            
            var s = await _sectionService.GetAllListAsync();

            SectionList = s.Items.Select(x => new SelectListItem()
            {
                Text = x.Name,
                Value = x.Id.ToString()
            }).ToList();

            // The blank first entry lets the section filter stay unset, which matches the nullable
            // SectionId.
            SectionList.Insert(0, new SelectListItem("",""));
        }
    }
}
