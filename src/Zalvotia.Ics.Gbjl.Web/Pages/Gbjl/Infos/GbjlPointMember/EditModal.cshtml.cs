/*
 * Modal page that edits an existing point-member link. GET loads the record by Id and maps it into
 * the form model. POST maps the form back to an update DTO and saves it under the same Id.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember
{
    public class EditModalModel : GbjlPageModel
    {
        /// <summary>
        /// SupportsGet binds Id from the query string on GET as well as from the form on POST. The
        /// hidden input returns it with the form, so both handlers address the same record.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditGbjlPointMemberViewModel ViewModel { get; set; }

        private readonly IGbjlPointMemberAppService _service;

        public EditModalModel(IGbjlPointMemberAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlPointMemberDto, EditGbjlPointMemberViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditGbjlPointMemberViewModel, UpdateGbjlPointMemberDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
