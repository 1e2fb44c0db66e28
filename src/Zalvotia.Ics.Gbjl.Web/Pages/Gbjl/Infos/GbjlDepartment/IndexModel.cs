/*
 * Page model for the department list page. Its GET handler only awaits an already finished task,
 * so the server loads no data for the page.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlDepartment;

public class IndexModel : GbjlPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
