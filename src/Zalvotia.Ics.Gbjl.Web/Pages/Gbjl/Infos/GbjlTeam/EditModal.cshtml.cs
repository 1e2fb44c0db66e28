/*
 * Backs the modal that edits a team. GET loads member choices into MemberItems, the name
 * EditGbjlTeamViewModel's SelectItems looks up, then fetches the team by its hidden, GET-bound Id
 * and maps it into the view model. POST maps the bound fields to the shared create/update DTO,
 * updates the team with that same Id and returns 204 No Content.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTeam.ViewModels;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using System;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTeam
{
    public class EditModalModel : GbjlPageModel
    {
        private readonly IGbjlTeamAppService _service;
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        public List<SelectListItem> MemberItems { get; set; }

        [BindProperty]
        public EditGbjlTeamViewModel ViewModel { get; set; }

        /// <summary>
        /// Resolved from LazyServiceProvider each time the property is read; only the team service
        /// is injected through the constructor.
        /// </summary>
        protected IGbjlMemberAppService MemberService =>
            LazyServiceProvider.GetRequiredService<IGbjlMemberAppService>();

        public EditModalModel(IGbjlTeamAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var memberList = await MemberService.GetAllListAsync();
            MemberItems = memberList.Items
            .Select(item => new SelectListItem(item.Name, item.Id.ToString()))
            .ToList();
            // The blank first option lets a team keep no member, since its empty value binds to a
            // null MemberId.
            MemberItems.Insert(0, new SelectListItem("", ""));

            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlTeamDto, EditGbjlTeamViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {

            var dto = ObjectMapper.Map<EditGbjlTeamViewModel, CreateUpdateGbjlTeamDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);

            return NoContent();
        }
    }
}
