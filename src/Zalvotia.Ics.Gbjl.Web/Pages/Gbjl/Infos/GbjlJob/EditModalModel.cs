/*
 * Edits one job through a modal. The GET handler reads the job by Id and maps the GbjlJobDto into
 * ViewModel so the form opens filled in. The POST handler maps the submitted fields to an
 * UpdateGbjlJobDto and calls UpdateAsync with the same Id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Localization;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlJob.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlJob;

public class EditModalModel : GbjlPageModel
{
    /// <summary>
    /// Id is bound on GET from the request, then kept in a hidden field so the POST handler updates
    /// the record that was loaded.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public EditGbjlJobViewModel ViewModel { get; set; } = null!;
    
    private readonly IGbjlJobAppService _service;

    public EditModalModel(IGbjlJobAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var data = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<GbjlJobDto, EditGbjlJobViewModel>(data);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<EditGbjlJobViewModel, UpdateGbjlJobDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);
        return NoContent();
    }
}
