// Stand-in for the maker's theme home page (Zalvotia.Ics.Theme.Home): every dashboard widget component
// of the loaded modules, built from its parameter defaults and shown with its view component.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Theme.Home.Pages;

public record HomeWidget(AbstractDashboardWidgetComponent Component, object Arguments, WidgetAttribute Widget);

public class IndexModel : PageModel
{
    public List<HomeWidget> Widgets { get; private set; }

    public void OnGet([FromServices] IModuleContainer modules)
    {
        Widgets = modules.Modules.Select(m => m.Assembly).Distinct()
            .SelectMany(a => a.GetTypes())
            .Where(t => !t.IsAbstract && typeof(AbstractDashboardWidgetComponent).IsAssignableFrom(t))
            .Select(t => (AbstractDashboardWidgetComponent)ActivatorUtilities.CreateInstance(HttpContext.RequestServices, t))
            .Select(component =>
            {
                var data = new DashboardWidgetParamsDto();
                foreach (var item in component.ParamItems)
                {
                    data.ExtraProperties[item.Name] = item.DefaultValue;
                }
                return new HomeWidget(component, component.BuildComponentParamsObject(data),
                    component.ViewComponentType.GetCustomAttribute<WidgetAttribute>() ?? new WidgetAttribute());
            })
            .ToList();
    }
}
