/*
 * Declares an ABP module that adds no services or configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gbjl.Web;

public class GbjlWebSharedModule : AbpModule
{
}
