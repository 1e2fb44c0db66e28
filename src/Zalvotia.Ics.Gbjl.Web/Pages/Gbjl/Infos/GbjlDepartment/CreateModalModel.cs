/*
 * Backs a modal form that creates a department. On POST, model binding fills ViewModel from the
 * form, ABP's ObjectMapper turns it into a CreateGbjlDepartmentDto, and the injected department
 * app service receives it through CreateAsync.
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

public class CreateModalModel : GbjlPageModel
{
    /// <summary>
    /// BindProperty without SupportsGet binds only on POST, so ViewModel stays unset during a GET
    /// render.
    /// </summary>
    [BindProperty]
    public CreateGbjlDepartmentViewModel ViewModel { get; set; } = null!;
    
    private readonly IGbjlDepartmentAppService _service;

    public CreateModalModel(IGbjlDepartmentAppService service)
    {
        _service = service;
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateGbjlDepartmentViewModel, CreateGbjlDepartmentDto>(ViewModel);
        await _service.CreateAsync(dto);
        // The method returns an empty 204 response rather than re-rendering the page, so a
        // successful create sends no body back.
        return NoContent();
    }
}
