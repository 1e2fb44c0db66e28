/*
 * Backs the modal that creates a member. A GET fills six dropdown lists from their services, each
 * led by a blank option. A POST maps the bound view model to a create DTO, saves an uploaded head
 * image first when a file came with the request and puts the result on the DTO, then creates the
 * member and answers with no body. Only the GET handler fills the lists, so they are not set
 * during a POST.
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
    public class CreateModalModel : GbjlPageModel
    {
        /// <summary>
        /// Option lists for the form's selects. Each holds the blank option at index 0, then one
        /// option per record with the record's Name as text and its Id as value.
        /// </summary>
        public List<SelectListItem> MemberTypeList { get; set; }
        public List<SelectListItem> ProjectList { get; set; }
        public List<SelectListItem> SectionList { get; set; }
        public List<SelectListItem> DepartmentList { get; set; }
        public List<SelectListItem> JobList { get; set; }
        public List<SelectListItem> TeamList { get; set; }

        [BindProperty]
        public CreateGbjlMemberViewModel ViewModel { get; set; }
		
		
        /// <summary>
        /// The display name is a localization key; it shows as text only when a localization
        /// resource is set for this assembly's data annotations.
        /// </summary>
        [Display(Name = "GbjlMemberHeadImg")]
        public IFormFile UploadFile { get; set; }

        /// <summary>
        /// Each service is looked up through the page's lazy service provider when first used, so a
        /// request resolves only the services its handler touches.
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
            // The blank option goes first, so the select opens with nothing chosen and posts an
            // empty value unless the user picks one.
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

        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            // Mapping comes first so the head image from the upload can still be written onto the
            // DTO afterwards.
            var dto = ObjectMapper.Map<CreateGbjlMemberViewModel,CreateGbjlMemberDto>(ViewModel);
				

            // Without a file, HeadImg keeps the value the mapping gave it.
            if (UploadFile != null)
            {
                // A fresh GUID gives each upload its own name under the gbjl folder, as in
                // gbjl/<new guid>.jpg; the .jpg ending is fixed whatever type was uploaded.
                var defaultFileName = String.Format("gbjl/{0}.jpg", GuidGenerator.Create());

                // The whole file is read into memory and passed to SaveImageAsync, and what that
                // call returns becomes the member's HeadImg.
                dto.HeadImg =
                    await _uploadFileAppService.SaveImageAsync(defaultFileName,
                        await UploadFile.GetAllBytesAsync()); 
            }
            

            await _service.CreateAsync(dto);
            
            // Success answers 204 No Content with an empty body rather than a page.
            return NoContent();
        }
    }
}
