// Stand-in for the maker's dashboard module (Zalvotia.Ics.Dashboard), which no registry here serves:
// a dashboard widget component names its view component, its parameters with their defaults, and
// turns stored parameter values into the view component's arguments.
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Dashboard.Application.Contracts
{
    public class DashboardApplicationContractsModule : AbpModule
    {
    }
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos
{
    public class DashboardWidgetComponentParamItemDto
    {
        public string Name { get; set; }
        public string DefaultValue { get; set; }

        public DashboardWidgetComponentParamItemDto(string name, string defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }
    }

    /// <summary>
    /// The stored parameter values of one widget on a dashboard.
    /// </summary>
    public class DashboardWidgetParamsDto : IHasExtraProperties
    {
        public Dictionary<string, object> ExtraProperties { get; } = new();
    }
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    public abstract class AbstractDashboardWidgetComponent
    {
        public string DisplayName { get; protected set; }
        public List<DashboardWidgetComponentParamItemDto> ParamItems { get; protected set; } = new();
        public abstract Type ViewComponentType { get; }

        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }

    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent> : AbstractDashboardWidgetComponent
    {
        protected IStringLocalizer<TResource> L { get; }

        public override Type ViewComponentType => typeof(TViewComponent);

        protected AbstractDashboardWidgetComponent(IServiceProvider serviceProvider)
        {
            L = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
        }
    }
}
