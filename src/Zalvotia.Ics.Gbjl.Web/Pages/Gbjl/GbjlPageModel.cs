using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Zalvotia.Ics.Gbjl.Localization;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl;

/// <summary>
/// Base of the module's pages; L reads the Gbjl resource.
/// </summary>
public abstract class GbjlPageModel : AbpPageModel
{
    protected GbjlPageModel()
    {
        LocalizationResourceType = typeof(GbjlResource);
    }
}
