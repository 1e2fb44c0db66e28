// Stand-in for the page, view-component and widget bases of Volo.Abp.AspNetCore.Mvc(.UI), which no
// registry here serves.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Guids;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public IAbpLazyServiceProvider LazyServiceProvider =>
            HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        protected IObjectMapper ObjectMapper => LazyServiceProvider.LazyGetRequiredService<IObjectMapper>();

        protected IGuidGenerator GuidGenerator => LazyServiceProvider.LazyGetRequiredService<IGuidGenerator>();

        /// <summary>
        /// The 204 answer that tells the modal script a save succeeded.
        /// </summary>
        protected virtual NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    /// <summary>
    /// The script and style files that a page showing the widget loads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public bool AutoInitialize { get; set; }
        public string[] ScriptFiles { get; set; } = Array.Empty<string>();
        public string[] StyleFiles { get; set; } = Array.Empty<string>();
    }
}
