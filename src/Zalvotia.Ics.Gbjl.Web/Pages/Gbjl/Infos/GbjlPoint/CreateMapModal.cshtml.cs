/*
 * Backs a modal that creates a point. GET fetches every road and builds a dropdown grouped by
 * section name, with a blank option first. POST maps the bound view model to a create DTO, sends
 * it to the point service and answers 204 No Content. GET puts no defaults into the view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint
{
    public class CreateMapModalModel : GbjlPageModel
    {
        private readonly IGbjlPointAppService _service;
        public List<SelectListItem> RoadList { get; set; }
        /// <summary>
        /// Resolved through the lazy service provider rather than the constructor, and only the GET
        /// handler uses it.
        /// </summary>
        protected IGbjlRoadAppService RoadService => LazyServiceProvider.LazyGetRequiredService<IGbjlRoadAppService>();
        [BindProperty]
        public CreateGbjlPointViewModel ViewModel { get; set; }
        public CreateMapModalModel(IGbjlPointAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var roadList = await RoadService.GetAllListAsync();
            var roads = roadList.Items;

            // Keyed by section name, so roads whose sections share a name end up under one group.
            Dictionary<string, SelectListGroup> dicSectionNameSelectListGroup = new Dictionary<string, SelectListGroup>();

            foreach (var section in roads.GroupBy(d => d.SectionInfo.Name))
            {
                dicSectionNameSelectListGroup[section.Key] = new SelectListGroup()
                {
                    Name = section.Key
                };
            }
            
            // Sorting by section name keeps each group's roads next to each other. The dictionary
            // lookup cannot miss, because every name was added above.
            RoadList = roads.OrderBy(x => x.SectionInfo.Name).Select(item => new SelectListItem(item.Name, item.Id.ToString())
            {
                Group = dicSectionNameSelectListGroup[item.SectionInfo.Name]
            }).ToList();
            // A blank first entry means no road is chosen by default.
            RoadList.Insert(0,new SelectListItem("",""));
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createDto = ObjectMapper.Map<CreateGbjlPointViewModel, CreateGbjlPointDto>(ViewModel);
            await _service.CreateAsync(createDto);
            return NoContent();
        }
    }
}
