/*
 * Supplies the team list page with the shape of its filter form, a single name field drawn at
 * small size. OnGetAsync loads nothing and only completes.
 */
using System;
using Volo.Abp.Application.Dtos;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Content;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTeam
{
    public class IndexModel : GbjlPageModel
    {
        public GbjlTeamFilterInput GbjlTeamFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }

        public class GbjlTeamFilterInput
        {
            [Display(Name = "GbjlTeamName")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Name { get; set; }


        }

    }

}
