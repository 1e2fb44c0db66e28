/*
 * Wires the Gbjl web layer into the ABP module system. It declares the modules this one depends
 * on, registers the localization resource for data-annotation display names, and adds this
 * assembly as an MVC application part. It also adds the Gbjl menu contributor, serves embedded
 * files through the virtual file system, and sets up AutoMapper using this assembly's profiles.
 */
using Zalvotia.Abp.AspNetCore.Mvc.Ui.Theme.Web;
using Zalvotia.Abp.Upload;
using Zalvotia.Abp.Upload.Application.Contracts;
using Zalvotia.Ics.Dashboard.Application.Contracts;
using Zalvotia.Ics.Gbjl.Localization;
using Zalvotia.Ics.Gbjl.Web.Menus;
using Zalvotia.Ics.MessageCenter.Web;
using Zalvotia.Ics.Theme.Home;
using EasyAbp.Abp.TagHelperPlus;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Web;

/// <summary>
/// ABP initializes these modules before this one, so their services and options exist when the
/// configuration below runs.
/// </summary>
[DependsOn(
    typeof(GbjlApplicationContractsModule),
    typeof(ZalvotiaAbpAspNetCoreMvcUiThemeWebModule),
    typeof(GbjlWebSharedModule),
    typeof(AbpAspNetCoreMvcUiThemeSharedModule),
    typeof(AbpAutoMapperModule)
    )]
[DependsOn(typeof(UploadApplicationContractsModule))]
[DependsOn(typeof(MessageCenterWebModule))]
[DependsOn(typeof(AbpTagHelperPlusModule))]
[DependsOn(typeof(DashboardApplicationContractsModule))]
[DependsOn(typeof(ZalvotiaIcsThemeHomeModule))]
public class GbjlWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Display attributes on this assembly's view models are localized through GbjlResource.
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(GbjlResource),
                typeof(GbjlWebModule).Assembly
                );
        });
        // Adds this assembly as an MVC application part only if it is not already present, so its
        // Razor pages and controllers are discovered without being registered twice.
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            mvcBuilder.AddApplicationPartIfNotExists(typeof(GbjlWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new GbjlMenuContributor());
        });
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Embedded resources of this assembly are exposed through ABP's virtual file system.
            options.FileSets.AddEmbedded<GbjlWebModule>();
        });

        context.Services.AddAutoMapperObjectMapper<GbjlWebModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set, the mapping configuration is checked, so a mapping error surfaces
            // during configuration rather than at the first mapping call.
            options.AddMaps<GbjlWebModule>(validate: true);
        });
    }
}
