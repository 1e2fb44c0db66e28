/*
 * Renders a map widget. It loads every point through IGbjlPointAppService and passes the points
 * with the caller's style string to a fixed Razor view. The Widget attribute registers index.js
 * and has the framework initialize the widget automatically. GbjlMapWidgetViewModel carries the
 * style and the point DTOs to that view.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Web.Components.Gbjl.GbjlMapWidget;

/// <summary>
/// Shows every point at its Lng/Lat; a point opens the point edit modal and New opens the map create
/// modal.
/// </summary>
[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] {
        "/Components/Gbjl/GbjlMapWidget/index.js"
    }
    )]
public class GbjlMapWidgetViewComponent : AbpViewComponent
{
    private readonly IGbjlPointAppService _pointService;

    public GbjlMapWidgetViewComponent(IGbjlPointAppService pointService)
    {
        _pointService = pointService;
    }

    public virtual async Task<IViewComponentResult> InvokeAsync(string style)
    {
        // Called with no filter, so all points are fetched again on each render.
        var points = await _pointService.GetAllListAsync();
        var viewModel = new GbjlMapWidgetViewModel()
        {
            Style = style,
            PointList = points.Items.ToList()
        };
        // An explicit path, so the view doesn't depend on the default view-component lookup
        // location.
        return View("~/Components/Gbjl/GbjlMapWidget/Default.cshtml", viewModel);
    }
}

public class GbjlMapWidgetViewModel
{
    public string Style { get; set; }
    public List<GbjlPointDto> PointList { get; set; }
}
