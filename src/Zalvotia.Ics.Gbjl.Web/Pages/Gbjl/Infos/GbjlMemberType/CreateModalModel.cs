/*
 * Backs the member type create modal. The posted ViewModel is mapped to a
 * CreateUpdateGbjlMemberTypeDto and passed to CreateAsync, and the response is an empty 204.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Localization;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMemberType.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMemberType;

public class CreateModalModel : GbjlPageModel
{
    [BindProperty]
    public CreateEditGbjlMemberTypeViewModel ViewModel { get; set; } = null!;
    
    private readonly IGbjlMemberTypeAppService _service;

    public CreateModalModel(IGbjlMemberTypeAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        // The create and edit modals share this view model and DTO pair.
        var dto = ObjectMapper.Map<CreateEditGbjlMemberTypeViewModel, CreateUpdateGbjlMemberTypeDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
