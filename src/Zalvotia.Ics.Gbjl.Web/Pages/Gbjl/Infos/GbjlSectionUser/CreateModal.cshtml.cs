/*
 * Backs the modal that assigns a user to a section. GET fills SectionList and UserList, the two
 * property names that CreateGbjlSectionUserViewModel's SelectItems attributes look up. POST maps
 * the bound view model to a create DTO, hands it to the section-user app service and answers 204
 * No Content. The lists are filled only in OnGetAsync, so a POST does not rebuild them.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSectionUser.ViewModels;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Users;


namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSectionUser
{
    public class CreateModalModel : GbjlPageModel
    {
        private readonly IGbjlSectionUserAppService _service;
        [BindProperty]
        public CreateGbjlSectionUserViewModel ViewModel { get; set; }

        public List<SelectListItem> SectionList { get; set; }

        public List<SelectListItem> UserList { get; set; }

        public CreateModalModel(IGbjlSectionUserAppService service)
        {
            _service = service;
        }
        /// <summary>
        /// Both lookup services come from ABP's lazy service provider when read, so only the
        /// section-user service is a constructor dependency.
        /// </summary>
        private IGbjlSectionAppService SectionService => LazyServiceProvider.LazyGetRequiredService<IGbjlSectionAppService>();
        private Volo.Abp.Identity.Integration.IIdentityUserIntegrationService IdentityUserIntegrationService => LazyServiceProvider.LazyGetRequiredService<Volo.Abp.Identity.Integration.IIdentityUserIntegrationService>();

        public virtual async Task OnGetAsync()
        {
            var sectionList = await SectionService.GetAllListAsync();
            SectionList = sectionList.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            SectionList.Insert(0, new SelectListItem("", ""));
            // The search asks for at most 1000 users, so no more than that many can appear as
            // choices.
            var userList = await IdentityUserIntegrationService.SearchAsync(new Volo.Abp.Identity.UserLookupSearchInputDto() { MaxResultCount = 1000 });
            // Option text joins display name and user name, e.g. Name Li and UserName li01 give
            // Li(li01); the value is the user id as a string.
            UserList = userList.Items.Select(x => new SelectListItem(string.Format("{0}({1})",x.Name,x.UserName), x.Id.ToString())).ToList();
            UserList.Insert(0, new SelectListItem("", ""));
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {

            var dto = ObjectMapper.Map<CreateGbjlSectionUserViewModel, CreateGbjlSectionUserDto>(ViewModel);

            await _service.CreateAsync(dto);

            return NoContent();
        }
    }

}
