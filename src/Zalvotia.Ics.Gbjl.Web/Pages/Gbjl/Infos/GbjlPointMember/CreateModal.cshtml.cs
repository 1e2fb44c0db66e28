/*
 * Modal page that creates a link between a point and a member. GET fills one dropdown with every
 * point and another with every member. POST maps the bound form to a create DTO, passes it to the
 * point-member service and returns an empty 204 response. The point and member services are looked
 * up lazily, only when the GET handler uses them.
 */
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember;

public class CreateModalModel : GbjlPageModel
{
    [BindProperty]
    public CreateGbjlPointMemberViewModel ViewModel { get; set; }
    public List<SelectListItem> PointList { get; set; }
    public List<SelectListItem> MemberList { get; set; }
    private readonly IGbjlPointMemberAppService _service;
    /// <summary>
    /// These are expression-bodied properties, so each access asks LazyServiceProvider for the
    /// service again instead of keeping it in a field.
    /// </summary>
    private IGbjlPointAppService _pointService => LazyServiceProvider.GetRequiredService<IGbjlPointAppService>();
    private IGbjlMemberAppService _memberService => LazyServiceProvider.GetRequiredService<IGbjlMemberAppService>();

    public CreateModalModel(IGbjlPointMemberAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var pointList = await _pointService.GetAllListAsync();
        PointList = pointList.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        // A blank entry is inserted at index 0 so that no real point or member shows as selected
        // by default.
        PointList.Insert(0, new SelectListItem("", ""));

        var memberList = await _memberService.GetAllListAsync();
        MemberList = memberList.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString())).ToList();
        MemberList.Insert(0, new SelectListItem("", ""));
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateGbjlPointMemberViewModel, CreateGbjlPointMemberDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
