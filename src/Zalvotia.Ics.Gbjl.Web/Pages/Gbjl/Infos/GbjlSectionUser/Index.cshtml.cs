/*
 * Prepares the section-user list page by building the two dropdowns its filter form uses. Sections
 * come from the section app service and users from the identity integration service, each list
 * with a blank first entry. The nested filter class points its UserId and SectionId at those lists
 * through SelectItems, so the property names UserList and SectionList must stay as they are.
 */
using Volo.Abp.Application.Dtos;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.Gbjl.Infos;
using Volo.Abp.Identity;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSectionUser
{
    public class IndexModel : GbjlPageModel
    {
        private IGbjlSectionAppService SectionService => LazyServiceProvider.LazyGetRequiredService<IGbjlSectionAppService>();
        private Volo.Abp.Identity.Integration.IIdentityUserIntegrationService IdentityUserIntegrationService => LazyServiceProvider.LazyGetRequiredService<Volo.Abp.Identity.Integration.IIdentityUserIntegrationService>();
        public List<SelectListItem> SectionList { get; set; }

        public List<SelectListItem> UserList { get; set; }

        public GbjlSectionUserFilterInput GbjlSectionUserFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            var sectionList = await SectionService.GetAllListAsync();
            SectionList = sectionList.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            SectionList.Insert(0, new SelectListItem("", ""));
            // Capped at 1000 users per request; any user beyond that is absent from the filter
            // dropdown.
            var userList = await IdentityUserIntegrationService.SearchAsync(new Volo.Abp.Identity.UserLookupSearchInputDto() { MaxResultCount = 1000 });
            // Each option reads Name(UserName), with the user's id as its value.
            UserList = userList.Items.Select(x => new SelectListItem(string.Format("{0}({1})", x.Name, x.UserName), x.Id.ToString())).ToList();
            UserList.Insert(0, new SelectListItem("", ""));
        }

        /// <summary>
        /// Both ids are nullable, so the blank first option binds to null.
        /// </summary>
        public class GbjlSectionUserFilterInput
        {
            [Display(Name = "GbjlSectionUserUserId")]
            [SelectItems(nameof(UserList))]
            public Guid? UserId { get; set; }
            [Display(Name = "GbjlSectionUserSectionId")]
            [SelectItems(nameof(SectionList))]
            public Guid? SectionId { get; set; }
        }

    }

}
