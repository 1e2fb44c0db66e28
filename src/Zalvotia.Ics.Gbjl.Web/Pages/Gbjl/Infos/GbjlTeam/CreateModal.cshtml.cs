/*
 * Razor page model behind the dialog that creates a team. A GET loads every member into a dropdown
 * list with a blank first entry. A POST maps the bound view model to the team DTO, passes it to
 * the team service and returns an empty response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTeam.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTeam;

public class CreateModalModel : GbjlPageModel
{
    /// <summary>
    /// Team application service, supplied through the constructor and used only when the form is
    /// posted.
    /// </summary>
    private readonly IGbjlTeamAppService _service;

    /// <summary>
    /// Dropdown options with member name as text and id as value. Filled only by the GET handler,
    /// so it is null during a POST.
    /// </summary>
    public List<SelectListItem> MemberItems { get; set; }

    [BindProperty]
    public CreateGbjlTeamViewModel ViewModel { get; set; }

    /// <summary>
    /// Resolved from the lazy provider when accessed, so a POST never needs the member service.
    /// </summary>
    protected IGbjlMemberAppService MemberService => LazyServiceProvider.GetRequiredService<IGbjlMemberAppService>();
    public CreateModalModel(IGbjlTeamAppService service)
    {
        _service = service;
    }


    public virtual async Task OnGetAsync()
    {
        var memberList = await MemberService.GetAllListAsync();
        MemberItems = memberList.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
        // A blank first option means the dropdown starts with no member chosen, and submitting it
        // posts an empty value.
        MemberItems.Insert(0, new SelectListItem("", ""));

    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateGbjlTeamViewModel, CreateUpdateGbjlTeamDto>(ViewModel);
        await _service.CreateAsync(dto);

        // A 204 response with no body; the page is not rendered again after a create.
        return NoContent();
    }
}
