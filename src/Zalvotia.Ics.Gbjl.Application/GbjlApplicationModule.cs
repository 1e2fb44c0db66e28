using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gbjl;

[DependsOn(typeof(GbjlApplicationContractsModule))]
public class GbjlApplicationModule : AbpModule
{
}
