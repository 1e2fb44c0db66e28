using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl;

/// <summary>
/// Base of the module's pages.
/// </summary>
public abstract class GbjlPageModel : AbpPageModel
{
}
