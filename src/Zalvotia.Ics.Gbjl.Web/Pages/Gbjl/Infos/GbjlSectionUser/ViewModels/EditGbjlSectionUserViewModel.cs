/*
 * Holds the user and section ids of an existing link for editing; unlike the create form, it
 * carries no Required or SelectItems attributes.
 */
using System;
using System.Reflection.Metadata;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSectionUser.ViewModels
{
    public class EditGbjlSectionUserViewModel
    {
        [Display(Name = "GbjlSectionUserUserId")]
        public Guid UserId { get; set; }
        
        [Display(Name = "GbjlSectionUserSectionId")]
        public Guid SectionId { get; set; }
        

    }
}
