/*
 * List page for member types. Its GET handler loads nothing. The filter input type is declared at
 * namespace level, outside the page model.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMemberType;

public class IndexModel : GbjlPageModel
{
    
    public GbjlMemberTypeFilterInput? GbjlMemberTypeFilter { get; set; }
    
    
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}

#region Filter Input
/// <summary>
/// Filter form for the member type list, with one small-size text input for Name.
/// </summary>
public class GbjlMemberTypeFilterInput
{
    [FormControlSize(AbpFormControlSize.Small)]
    [Display(Name = "GbjlMemberTypeName")]
    public string Name { get; set; } = null!;
}
#endregion
