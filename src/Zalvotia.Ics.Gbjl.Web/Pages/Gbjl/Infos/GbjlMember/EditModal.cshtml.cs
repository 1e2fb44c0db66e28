/*
 * Backs the modal that edits one member, chosen by Id. A GET fills six dropdown lists from their
 * services, each led by a blank option, then loads the member and maps it into the view model so
 * the form opens prefilled. A POST maps the view model to an update DTO, saves an uploaded head
 * image first when a file came, and updates the member with that Id.
 */
using EasyAbp.Abp.TagHelperPlus;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper.Configuration.Annotations;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Abp.Upload.Uploads;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AutoMapper;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMember.ViewModels;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlMember
{
    public class EditModalModel : GbjlPageModel
    {
        /// <summary>
        /// Bound on GET as well as POST, so the id in the request picks the member to load. It is
        /// rendered as a hidden input so the form posts it back for the update.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }
        /// <summary>
        /// Option lists for the form's selects. Each holds the blank option at index 0, then one
        /// option per record with Name as text and Id as value.
        /// </summary>
        public List<SelectListItem> MemberTypeList { get; set; }
        public List<SelectListItem> ProjectList { get; set; }
        public List<SelectListItem> SectionList { get; set; }
        public List<SelectListItem> DepartmentList { get; set; }
        public List<SelectListItem> JobList { get; set; }
        public List<SelectListItem> TeamList { get; set; }

        [BindProperty]
        public EditGbjlMemberViewModel ViewModel { get; set; }
		
		
        /// <summary>
        /// A localization key that shows as text only when a resource is set for this assembly's
        /// data annotations.
        /// </summary>
        [Display(Name = "GbjlMemberHeadImg")]

        public IFormFile UploadFile { get; set; }

        /// <summary>
        /// Each service is looked up through the lazy service provider on first use, so a handler
        /// resolves only what it touches.
        /// </summary>
        private IGbjlMemberAppService _service => LazyServiceProvider.GetRequiredService<IGbjlMemberAppService>();
        private IUploadFileAppService _uploadFileAppService => LazyServiceProvider.GetRequiredService<IUploadFileAppService>();
        private IGbjlProjectAppService _projectService => LazyServiceProvider.GetRequiredService<IGbjlProjectAppService>();
        private IGbjlSectionAppService _sectionAppService => LazyServiceProvider.GetRequiredService<IGbjlSectionAppService>();
        private IGbjlDepartmentAppService _departmentService => LazyServiceProvider.GetRequiredService<IGbjlDepartmentAppService>();
        private IGbjlJobAppService _jobService => LazyServiceProvider.GetRequiredService<IGbjlJobAppService>();
        private IGbjlMemberTypeAppService _memberTypeService => LazyServiceProvider.GetRequiredService<IGbjlMemberTypeAppService>();
        private IGbjlTeamAppService _teamService => LazyServiceProvider.GetRequiredService<IGbjlTeamAppService>();

        public virtual async Task OnGetAsync()
        {

            var memberTypeListResult = await _memberTypeService.GetAllListAsync();
            MemberTypeList = memberTypeListResult.Items
                .Select(x => new SelectListItem(x.Name, x.Id.ToString()))
                .ToList();
            // The blank option goes first so the select can show no choice and post an empty
            // value.
            MemberTypeList.Insert(0, new SelectListItem("", ""));
            var projectListResult = await _projectService.GetAllListAsync();
            ProjectList = projectListResult.Items
                .Select(x => new SelectListItem(x.Name, x.Id.ToString()))
                .ToList();
            ProjectList.Insert(0, new SelectListItem("", ""));
            var sectionListResult = await _sectionAppService.GetAllListAsync();
            SectionList = sectionListResult.Items
                .Select(x => new SelectListItem(x.Name, x.Id.ToString()))
                .ToList();
            SectionList.Insert(0, new SelectListItem("", ""));
            var departmentListResult = await _departmentService.GetAllListAsync();
            DepartmentList = departmentListResult.Items
                .Select(x => new SelectListItem(x.Name, x.Id.ToString()))
                .ToList();
            DepartmentList.Insert(0, new SelectListItem("", ""));
            var jobListResult = await _jobService.GetAllListAsync();
            JobList = jobListResult.Items
                .Select(x => new SelectListItem(x.Name, x.Id.ToString()))
                .ToList();
            JobList.Insert(0, new SelectListItem("", ""));
            var teamListResult = await _teamService.GetAllListAsync();
            TeamList = teamListResult.Items
                .Select(x => new SelectListItem(x.Name, x.Id.ToString()))
                .ToList();
            TeamList.Insert(0, new SelectListItem("", ""));

            // The member's current values fill ViewModel so the form shows them when it opens.
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<GbjlMemberDto, EditGbjlMemberViewModel>(dto);

            
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Mapping comes first so an uploaded head image can still overwrite HeadImg on the
            // DTO.
            var dto = ObjectMapper.Map<EditGbjlMemberViewModel,UpdateGbjlMemberDto>(ViewModel);
				

			
            // Without a file, HeadImg is whatever the mapping took from the posted view model.
            if (UploadFile != null)
            {
                // A fresh GUID gives each upload its own name, as in gbjl/<new guid>.jpg; the .jpg
                // ending is fixed whatever was uploaded.
                var defaultFileName = String.Format("gbjl/{0}.jpg", GuidGenerator.Create());

                // The file is read whole into memory, and what SaveImageAsync returns becomes the
                // new HeadImg.
                dto.HeadImg =
                    await _uploadFileAppService.SaveImageAsync(defaultFileName,
                        await UploadFile.GetAllBytesAsync());
            }

            // The member to change is picked by the bound Id, not by anything in the view model.
            await _service.UpdateAsync(Id,dto);
            return NoContent();
        }
    }
}
