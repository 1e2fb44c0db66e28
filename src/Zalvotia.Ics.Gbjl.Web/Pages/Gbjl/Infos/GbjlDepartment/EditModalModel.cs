/*
 * Edits one department in a modal, keyed by Id. GET fetches the record from the app service and
 * maps the GbjlDepartmentDto into ViewModel to prefill the form. POST maps the edited ViewModel to
 * an UpdateGbjlDepartmentDto and sends it to UpdateAsync for the same Id, then returns an empty
 * 204.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Localization;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlDepartment.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlDepartment;

public class EditModalModel : GbjlPageModel
{
    /// <summary>
    /// SupportsGet lets the GET request supply Id for loading. HiddenInput writes Id into the form,
    /// so the POST sends it back and UpdateAsync targets the same record.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditGbjlDepartmentViewModel ViewModel { get; set; } = null!;
    
    private readonly IGbjlDepartmentAppService _service;

    public EditModalModel(IGbjlDepartmentAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var data = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<GbjlDepartmentDto, EditGbjlDepartmentViewModel>(data);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditGbjlDepartmentViewModel, UpdateGbjlDepartmentDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
