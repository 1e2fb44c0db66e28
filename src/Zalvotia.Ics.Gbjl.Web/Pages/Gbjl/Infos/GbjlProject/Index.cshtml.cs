/*
 * Page model for the project list page. Its GET handler does no work and simply completes.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlProject
{
    public class IndexModel : GbjlPageModel
    {
       
        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }
}
