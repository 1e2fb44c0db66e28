/*
 * Serves the fence-alarm record page without loading any data; the filter type has no properties
 * and nothing is assigned to the filter here.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.RazorPages;
namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlFenceAlarmRecord
{

    public class IndexModel : GbjlPageModel
    {
        public GbjlFenceAlarmRecordFilterInput GbjlFenceAlarmRecordFilter { get; set; }
        public virtual async Task OnGetAsync()
        {
         await Task.CompletedTask;
        }
    }
    public class GbjlFenceAlarmRecordFilterInput
    {
      
    }
}
