/*
 * Exposes the member list home widget as a dashboard widget. The constructor declares the height,
 * itemHeight and interval parameters, using the view component's defaults.
 * BuildComponentParamsObject turns a saved widget's extra properties back into values for that
 * component, and it uses the same defaults when a property is missing.
 */
using Zalvotia.Ics.Gbjl.Localization;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using System;
using Volo.Abp.Data;
using System.Collections.Generic;
using Microsoft.AspNetCore.Routing;
using Zalvotia.Ics.Gbjl.Web.Components.Gbjl.GbjlMemberListHomeWidget;

namespace Zalvotia.Ics.Gbjl.Web.Components.GbjlWeb.GbjlMemberListHomeWidget
{
    public class GbjlDataHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<
        GbjlResource,
        GbjlMemberListHomeWidgetViewComponent
        >
    {

        public GbjlDataHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
        {
            DisplayName = this.L["GbjlDataHomeWidgetDashboardWidgetComponent"];
            ParamItems = new List<DashboardWidgetComponentParamItemDto>
            {
                 new DashboardWidgetComponentParamItemDto("height", GbjlMemberListHomeWidgetViewComponent.DefaultHeight),
                 new DashboardWidgetComponentParamItemDto("itemHeight", GbjlMemberListHomeWidgetViewComponent.DefaultItemHeight),
                 new DashboardWidgetComponentParamItemDto("interval", GbjlMemberListHomeWidgetViewComponent.DefaultInterval.ToString())
            };
        }
        public override object BuildComponentParamsObject(IHasExtraProperties data)
        {
            var height = data.GetProperty<string>("height", GbjlMemberListHomeWidgetViewComponent.DefaultHeight);
            var itemHeight = data.GetProperty<string>("itemHeight", GbjlMemberListHomeWidgetViewComponent.DefaultItemHeight);
            var interval = data.GetProperty<int>("interval", GbjlMemberListHomeWidgetViewComponent.DefaultInterval);
            // The property names here match the parameter names of InvokeAsync, so they must be
            // kept in step when either side is renamed.
            return new { height, itemHeight, interval };
        }
    }
}
