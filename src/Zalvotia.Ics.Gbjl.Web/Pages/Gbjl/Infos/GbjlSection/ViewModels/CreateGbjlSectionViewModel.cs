/*
 * Holds the fields of the form that creates a section: a required project picked from a list, a
 * required name, an optional message-center group chosen through a selector attribute, and a
 * three-row description.
 */
using System;
using System.Reflection.Metadata;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Microsoft.AspNetCore.Mvc.Rendering;
using Zalvotia.Ics.MessageCenter.Web.EasySelectors;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSection.ViewModels
{
    public class CreateGbjlSectionViewModel
    {
        /// <summary>
        /// SelectItems names ProjectList, so the page model hosting this form must expose a
        /// property of that name holding the options.
        /// </summary>
        [Required]
        [SelectItems("ProjectList")]
        [Display(Name = "GbjlSectionProjectId")]
        public Guid ProjectId { get; set; }
        
        [Required]
        [Display(Name = "GbjlSectionName")]
        public string Name { get; set; }


        [MessageGroupEasySelector]
        [Display(Name = "GbjlSectionMessageCenterGroupId")]
        public Guid? MessageCenterGroupId { get; set; }
        
        [TextArea(Rows = 3)]
        [Display(Name = "GbjlSectionDescription")]
        public string Description { get; set; }
        

    }
}
