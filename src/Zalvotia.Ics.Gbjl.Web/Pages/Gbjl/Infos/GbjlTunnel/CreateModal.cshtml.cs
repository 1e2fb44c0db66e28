/*
 * Page model for the dialog that creates a tunnel. On GET it turns every road into a dropdown
 * option, adding a blank option first. On POST it maps the bound view model to the create DTO,
 * saves it through the tunnel service and returns an empty response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTunnel.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTunnel;

public class CreateModalModel : GbjlPageModel
{
    public List<SelectListItem> RoadList { get; set; }

    [BindProperty]
    public CreateGbjlTunnelViewModel ViewModel { get; set; }

    /// <summary>
    /// Both services are expression-bodied and resolved from the lazy provider on access instead of
    /// through constructor injection.
    /// </summary>
    private IGbjlTunnelAppService _service => LazyServiceProvider.LazyGetRequiredService<IGbjlTunnelAppService>();

    private IGbjlRoadAppService _roadService => LazyServiceProvider.LazyGetRequiredService<IGbjlRoadAppService>();
    public virtual async Task OnGetAsync()
    {
        var roadList = await _roadService.GetAllListAsync();
        // Each road becomes an option that shows its name and submits its id as a string.
        RoadList = roadList.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        // The blank entry at index 0 keeps the dropdown from preselecting the first road.
        RoadList.Insert(0, new SelectListItem("", ""));
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateGbjlTunnelViewModel, CreateGbjlTunnelDto>(ViewModel);
        await _service.CreateAsync(dto);

        // Returns 204 with no content, not a page.
        return NoContent();
    }
}
