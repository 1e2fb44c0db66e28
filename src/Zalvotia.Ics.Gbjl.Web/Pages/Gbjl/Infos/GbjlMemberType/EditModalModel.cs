/*
 * Edits one member type by Id. GET loads a GbjlMemberTypeDto and maps it into the shared
 * create/edit view model. POST maps that model to the shared CreateUpdateGbjlMemberTypeDto and
 * passes it to UpdateAsync with the same Id.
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

public class EditModalModel : GbjlPageModel
{
    /// <summary>
    /// Id binds on GET for loading and travels back in a hidden field, so POST updates the same
    /// record.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditGbjlMemberTypeViewModel ViewModel { get; set; } = null!;
    
    private readonly IGbjlMemberTypeAppService _service;

    public EditModalModel(IGbjlMemberTypeAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var data = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<GbjlMemberTypeDto, CreateEditGbjlMemberTypeViewModel>(data);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditGbjlMemberTypeViewModel, CreateUpdateGbjlMemberTypeDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
