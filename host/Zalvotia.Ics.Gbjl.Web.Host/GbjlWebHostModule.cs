/*
 * Host module over the web and application modules; on initialization, before the app runs, it
 * makes sure the database exists.
 */
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Web;

namespace Zalvotia.Ics.Gbjl.Web.Host;

[DependsOn(
    typeof(GbjlWebModule),
    typeof(GbjlApplicationModule)
    )]
public class GbjlWebHostModule : AbpModule
{
    /// <summary>
    /// Creates the database schema when the host starts.
    /// </summary>
    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the schema only when the database is missing; an existing database
        // is left unchanged.
        scope.ServiceProvider.GetRequiredService<GbjlDbContext>().Database.EnsureCreated();
    }
}
