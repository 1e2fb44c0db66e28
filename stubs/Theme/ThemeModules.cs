// Stand-in for the maker's theme packages (Zalvotia.Abp.AspNetCore.Mvc.UI.Theme, Zalvotia.Ics.Theme),
// which no registry here serves. The layout is Pages/Shared/_Layout.cshtml; the home page "/" is
// Pages/Index.cshtml, which shows every dashboard widget component of the loaded modules.
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.Modularity;

namespace Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme.Web
{
    [DependsOn(typeof(AbpAspNetCoreMvcUiThemeSharedModule))]
    public class ZalvotiaAbpAspNetCoreMvcUiThemeWebModule : AbpModule
    {
    }
}

namespace Zalvotia.Ics.Theme.Home
{
    [DependsOn(typeof(AbpAspNetCoreMvcUiThemeSharedModule))]
    public class ZalvotiaIcsThemeHomeModule : AbpModule
    {
    }
}
