/*
 * Backs a modal that creates a point of a given position type. GET builds the same section-grouped
 * road dropdown as the map modal. It then seeds the view model with the requested type, an empty
 * state and fixed starting coordinates. POST maps the bound view model to a create DTO, hands it
 * to the point service and returns 204 No Content.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Enums;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPoint
{
    public class CreateModalModel : GbjlPageModel
    {
        private readonly IGbjlPointAppService _service;
        public List<SelectListItem> RoadList { get; set; }
        protected IGbjlRoadAppService RoadService => LazyServiceProvider.LazyGetRequiredService<IGbjlRoadAppService>();
        [BindProperty]
        public CreateGbjlPointViewModel ViewModel { get; set; }
        public CreateModalModel(IGbjlPointAppService service)
        {
            _service = service;
        }

        /// <summary>
        /// t comes from the request through model binding and is used only to seed PositionType.
        /// </summary>
        public virtual async Task OnGetAsync(GbjlPointPositionType t)
        {
            var roadList = await RoadService.GetAllListAsync();

            var roads = roadList.Items;
            Dictionary<string, SelectListGroup> dicSectionNameSelectListGroup = new Dictionary<string, SelectListGroup>();
            // Builds one SelectListGroup per section name, and every road in that section reuses
            // it.
            foreach (var section in roads.GroupBy(d => d.SectionInfo.Name))
            {
                dicSectionNameSelectListGroup[section.Key] = new SelectListGroup()
                {
                    Name = section.Key
                };
            }
            
            // Ordered by section name so grouped roads sit together. Each name is already a key in
            // the dictionary.
            RoadList = roads.OrderBy(x => x.SectionInfo.Name).Select(item => new SelectListItem(item.Name, item.Id.ToString())
            {
                Group = dicSectionNameSelectListGroup[item.SectionInfo.Name]
            }).ToList();
            // The empty value at index 0 keeps the road unselected until the user picks one.
            RoadList.Insert(0,new SelectListItem("",""));

            // These are the defaults shown in the form. Because ViewModel is [BindProperty], POST
            // rebinds it from the submitted form instead of reusing these values.
            ViewModel = new CreateGbjlPointViewModel()
            {
                PositionType = t,
                State = GbjlPointState.Empty,
                Lat = 28,
                Lng = 119
            };

        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var createDto = ObjectMapper.Map<CreateGbjlPointViewModel, CreateGbjlPointDto>(ViewModel);
            await _service.CreateAsync(createDto);
            return NoContent();
        }
    }
}
