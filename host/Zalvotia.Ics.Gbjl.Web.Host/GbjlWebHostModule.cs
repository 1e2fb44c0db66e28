using Volo.Abp.Modularity;
using Zalvotia.Ics.Gbjl.Web;

namespace Zalvotia.Ics.Gbjl.Web.Host;

[DependsOn(
    typeof(GbjlWebModule),
    typeof(GbjlApplicationModule)
    )]
public class GbjlWebHostModule : AbpModule
{
}
