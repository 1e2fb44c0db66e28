/*
 * Holds the fields of the team creation form: a required name, an optional member chosen from the
 * MemberItems list that the hosting page model must provide, and a three-row description.
 */
using System;
using System.Reflection.Metadata;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlTeam.ViewModels
{
    public class CreateGbjlTeamViewModel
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
