/*
 * Holds the two required choices for a new section-user link, a user and a section. Each is a
 * dropdown filled from the UserList or SectionList property of the page model that hosts the form.
 */
using System;
using System.Reflection.Metadata;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSectionUser.ViewModels
{
    public class CreateGbjlSectionUserViewModel
    {
        [Required]
        [SelectItems("UserList")]
        [Display(Name = "GbjlSectionUserUserId")]
        public Guid UserId { get; set; }
        
        [Required]
        [SelectItems("SectionList")]
        [Display(Name = "GbjlSectionUserSectionId")]
        public Guid SectionId { get; set; }
        

    }
}
