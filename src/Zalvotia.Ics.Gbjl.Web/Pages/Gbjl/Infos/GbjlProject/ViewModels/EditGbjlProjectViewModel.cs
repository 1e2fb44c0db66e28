/*
 * Form fields for editing a project, matching the create form: a required name, an optional
 * message-center group picked from a remote selector, and a description text area.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.MessageCenter.Web.EasySelectors;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlProject.ViewModels
{
    public class EditGbjlProjectViewModel
    {
        [Required]
        [Display(Name = "GbjlProjectName")]
        public string Name { get; set; }
    


        /// <summary>
        /// Stays null when no group is picked. The Required rule applies only to Name.
        /// </summary>
        [MessageGroupEasySelector("/api/ics/message-center/users/group", "/api/ics/message-center/users/group/{id}", "id", "name", "id", "items", "MessageCenter", "filter", 10, true, false)]
        [Display(Name = "GbjlProjectMessageCenterGroupId")]
        public Guid? MessageCenterGroupId { get; set; }
    


        [TextArea(Rows = 3)]
        [Display(Name = "GbjlProjectDescription")]
        public string Description { get; set; }
    
    }
}
