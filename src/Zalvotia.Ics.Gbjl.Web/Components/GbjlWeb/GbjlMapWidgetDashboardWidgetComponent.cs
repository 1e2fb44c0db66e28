/*
 * Exposes the map view component as a configurable dashboard widget with a localized display name
 * and a single parameter, style, which defaults to an empty string.
 */
using Zalvotia.Ics.Gbjl.Localization;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using System;
using Volo.Abp.Data;
using System.Collections.Generic;
using Microsoft.AspNetCore.Routing;
using Zalvotia.Ics.Gbjl.Web.Components.Gbjl.GbjlMapWidget;

namespace Zalvotia.Ics.Gbjl.Web.Components.GbjlWeb
{
    public class GbjlMapWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<
        GbjlResource,
        GbjlMapWidgetViewComponent
        >
    {

        public GbjlMapWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
        {
            DisplayName = this.L["GbjlMapWidgetDashboardWidgetComponent"];
            ParamItems = new List<DashboardWidgetComponentParamItemDto>
            {
                 new DashboardWidgetComponentParamItemDto("style", "")
            };
        }
        public override object BuildComponentParamsObject(IHasExtraProperties data)
        {
            // Reads the saved style value, or an empty string when it is absent, and wraps it in
            // an anonymous object keyed by the parameter name.
            var style = data.GetProperty<string>("style", "");
            return new { style };
        }
    }
}
