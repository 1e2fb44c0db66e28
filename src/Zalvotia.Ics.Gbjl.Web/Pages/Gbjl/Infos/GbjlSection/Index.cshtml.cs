/*
 * Prepares the section list page. On GET it loads the projects returned by GetAllListAsync and
 * turns them into dropdown options. The nested filter class's ProjectId field draws on those
 * options through SelectItems, which looks them up by the property name ProjectList. The page
 * model only shapes the filter form and fills its options.
 */
using Volo.Abp.Application.Dtos;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.Gbjl.Infos;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSection
{
    public class IndexModel : GbjlPageModel
    {
        /// <summary>
        /// Resolved from ABP's lazy service provider when first read rather than injected, so the
        /// constructor needs no project service parameter.
        /// </summary>
        private IGbjlProjectAppService _projectService => LazyServiceProvider.LazyGetRequiredService<IGbjlProjectAppService>();
        public List<SelectListItem> ProjectList { get; set; }

        public GbjlSectionFilterInput GbjlSectionFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            var list = await _projectService.GetAllListAsync();
            ProjectList = list.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            // A blank entry with empty text and value goes first so the filter can show no project
            // chosen; its empty value binds to a null ProjectId.
            ProjectList.Insert(0, new SelectListItem("", ""));
        }

        public class GbjlSectionFilterInput
        {
            [Display(Name = "GbjlSectionProjectId")]
            [SelectItems(nameof(ProjectList))]
            public Guid? ProjectId { get; set; }
            
            [Display(Name = "GbjlSectionName")]
            public string Name { get; set; }
        }

    }

}
