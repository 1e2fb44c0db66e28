/*
 * Registers the application layer: GbjlDbContext on SQLite using the "Default" connection string
 * from configuration, plus the AutoMapper profiles that the app services' DTO mapping relies on.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;

namespace Zalvotia.Ics.Gbjl;

[DependsOn(
    typeof(GbjlApplicationContractsModule),
    typeof(AbpAutoMapperModule)
    )]
public class GbjlApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var connectionString = context.Services.GetConfiguration().GetConnectionString("Default");
        context.Services.AddDbContext<GbjlDbContext>(options => options.UseSqlite(connectionString));
        Configure<AbpAutoMapperOptions>(options =>
        {
            // Scans the assembly that holds this module for AutoMapper profiles.
            options.AddMaps<GbjlApplicationModule>();
        });
    }
}
