/*
 * Module class for the contracts assembly; it registers and configures nothing.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Gbjl;

public class GbjlApplicationContractsModule : AbpModule
{
}
