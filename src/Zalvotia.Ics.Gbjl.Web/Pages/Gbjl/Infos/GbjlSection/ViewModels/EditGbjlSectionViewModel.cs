/*
 * Holds the fields of the section edit form. The project appears only as a read-only name and the
 * form carries no project id, so editing cannot move a section to another project. The name stays
 * required, while the group and description stay optional.
 */
using System;
using System.Reflection.Metadata;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Zalvotia.Ics.MessageCenter.Web.EasySelectors;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlSection.ViewModels
{
    public class EditGbjlSectionViewModel
    {
        [ReadOnlyInput(true)]
        [Display(Name = "GbjlSectionProjectId")]
        public string ProjectName { get; set; }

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
