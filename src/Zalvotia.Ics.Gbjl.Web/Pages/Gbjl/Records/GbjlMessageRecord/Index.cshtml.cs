/*
 * Prepares the message-record page by filling five dropdown lists: members, projects, sections,
 * departments and jobs. Each list is loaded from its own app service and converted to name/id
 * options. The nested filter input ties each nullable id to one of those lists by property name.
 * The services are awaited one after another, so if one call throws, the lists after it are never
 * built. GbjlMessageRecordFilter is not assigned here.
 */
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Records.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlMessageRecord
{
    public class IndexModel : GbjlPageModel
    {
        public List<SelectListItem> ProjectList { get; set; }
        public List<SelectListItem> SectionList { get; set; }
        public List<SelectListItem> DepartmentList { get; set; }
        public List<SelectListItem> JobList { get; set; }
        public List<SelectListItem> MemberList { get; set; }
        public GbjlMessageRecordFilterInput GbjlMessageRecordFilter { get; set; }

        /// <summary>
        /// Each service is reached through LazyServiceProvider when the property is read, instead
        /// of being injected through the constructor.
        /// </summary>
        private IGbjlMemberAppService MemberService => LazyServiceProvider.LazyGetRequiredService<IGbjlMemberAppService>();
        private IGbjlProjectAppService ProjectService => LazyServiceProvider.LazyGetRequiredService<IGbjlProjectAppService>();
        private IGbjlSectionAppService SectionService => LazyServiceProvider.LazyGetRequiredService<IGbjlSectionAppService>();
        private IGbjlDepartmentAppService DepartmentService => LazyServiceProvider.LazyGetRequiredService<IGbjlDepartmentAppService>();
        private IGbjlJobAppService JobService => LazyServiceProvider.LazyGetRequiredService<IGbjlJobAppService>();

        public virtual async Task OnGetAsync()
        {
            var members = await MemberService.GetAllListAsync();
            MemberList = members.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            // Index 0 holds a blank option, so the dropdown opens with nothing chosen. For
            // example, members A and B give the options blank, A, B. The empty value leaves the
            // nullable MemberId unset, which means no member filter.
            MemberList.Insert(0, new SelectListItem("", ""));

            var projects = await ProjectService.GetAllListAsync();
            ProjectList = projects.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            ProjectList.Insert(0, new SelectListItem("", ""));

            var sections = await SectionService.GetAllListAsync();
            SectionList = sections.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            SectionList.Insert(0, new SelectListItem("", ""));

            var departments = await DepartmentService.GetAllListAsync();
            DepartmentList = departments.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            DepartmentList.Insert(0, new SelectListItem("", ""));

            var jobs = await JobService.GetAllListAsync();
            JobList = jobs.Items.Select(x => new SelectListItem(x.Name, x.Id.ToString())).ToList();
            JobList.Insert(0, new SelectListItem("", ""));
        }

        /// <summary>
        /// nameof reads the outer page's list property names, so renaming a list changes the
        /// SelectItems reference with it. The tag helper then finds that list on the page model by
        /// this string.
        /// </summary>
        public class GbjlMessageRecordFilterInput
        {
            /// <summary>
            /// Nullable ids allow the blank first option to bind as null.
            /// </summary>
            [SelectItems(nameof(ProjectList))]
            [Display(Name = "GbjlMemberProject")]
            public Guid? ProjectId { get; set; }

            [SelectItems(nameof(SectionList))]
            [Display(Name = "GbjlMemberSection")]
            public Guid? SectionId { get; set; }

            [SelectItems(nameof(DepartmentList))]
            [Display(Name = "GbjlMemberDepartment")]
            public Guid? DepartmentId { get; set; }

            [SelectItems(nameof(JobList))]
            [Display(Name = "GbjlMemberJob")]
            public Guid? JobId { get; set; }

            [SelectItems(nameof(MemberList))]
            [Display(Name = "GbjlMessageRecordMemberId")]
            public Guid? MemberId { get; set; }
        }
    }
}
