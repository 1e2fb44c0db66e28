/*
 * Holds the team edit form's fields, the same as the create form: a required name, an optional
 * member from MemberItems, which EditModalModel fills, and a three-row description.
 */
using System;
using System.Reflection.Metadata;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTeam.ViewModels
{
    public class EditGbjlTeamViewModel
    {
        [Required]
        [Display(Name = "GbjlTeamName")]
        public string Name { get; set; }
        
        [SelectItems("MemberItems")]
        [Display(Name = "GbjlTeamMemberId")]
        public Guid? MemberId { get; set; }
        
        [TextArea(Rows = 3)]
        [Display(Name = "GbjlTeamDescription")]
        public string Description { get; set; }
        

    }
}
