/*
 * Renders a home-page widget that lists member types and members. InvokeAsync loads every member
 * type and member through the two app services. It packs them, together with the caller's sizing
 * and interval values, into GbjlMemberListHomeWidgetViewModel and renders a fixed Razor view. The
 * Widget attribute registers the widget's script and style files, and AutoInitialize makes the
 * script's initializer run without an explicit call.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Gbjl.Web.Components.Gbjl.GbjlMemberListHomeWidget;

[Widget(
    AutoInitialize = true,
    ScriptFiles = new[] {
        "/Components/GbjlWeb/GbjlMemberListHomeWidget/index.js"
    },
    StyleFiles = new[]{
        "/Components/GbjlWeb/GbjlMemberListHomeWidget/index.css"
    }
    )]
public class GbjlMemberListHomeWidgetViewComponent : AbpViewComponent
{
    // These defaults are shared with the dashboard wrapper, which offers them as the editable
    // parameter values, so changing one here changes both.
    public const string DefaultHeight = "20rem";
    public const string DefaultItemHeight = "18rem";
    public const int DefaultInterval = 5000;
    private readonly IGbjlMemberTypeAppService _typeService;
    private readonly IGbjlMemberAppService _memberService;

    public GbjlMemberListHomeWidgetViewComponent(
        IGbjlMemberTypeAppService typeService,
        IGbjlMemberAppService memberService)
    {
        _typeService = typeService;
        _memberService = memberService;
    }
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, string itemHeight = DefaultItemHeight, int interval = DefaultInterval)
    {

        var typesResult = await _typeService.GetAllListAsync();
        var typeList = typesResult.Items.ToList();

        // default passes the default value of the input's type instead of building a filter.
        var membersResult = await _memberService.GetAllListAsync(default);
        var memberList = membersResult.Items.ToList();

        var viewModel = new GbjlMemberListHomeWidgetViewModel()
        {
            Height = height,
            ItemHeight = itemHeight,
            Interval = interval,
            MemberTypeList = typeList,
            MemberList = memberList
        };
        return View("~/Components/GbjlWeb/GbjlMemberListHomeWidget/Default.cshtml", viewModel);
    }
}
