/*
 * Backs the job create modal. The posted ViewModel is mapped with ObjectMapper to a
 * CreateGbjlJobDto and passed to the job app service's CreateAsync, then an empty 204 response is
 * returned.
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

public class CreateModalModel : GbjlPageModel
{
    /// <summary>
    /// Bound from the form on POST only; on a GET it keeps its null! default.
    /// </summary>
    [BindProperty]
    public CreateGbjlJobViewModel ViewModel { get; set; } = null!;
    
    private readonly IGbjlJobAppService _service;

    public CreateModalModel(IGbjlJobAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateGbjlJobViewModel, CreateGbjlJobDto>(ViewModel);
        await _service.CreateAsync(dto);
        return NoContent();
    }
}
