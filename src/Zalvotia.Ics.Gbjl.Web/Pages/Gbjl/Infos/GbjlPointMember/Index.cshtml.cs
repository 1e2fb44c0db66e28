/*
 * Page model for the point-member list, holding a filter by point, member type, member id and
 * member name. Each filter field is nullable or a string, so any of them can be left empty.
 */
using System;
using Zalvotia.Ics.Gbjl.Enums;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Volo.Abp.Application.Dtos;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos.GbjlPointMember
{
    public class IndexModel : GbjlPageModel
    {
        public GbjlPointMemberFilterInput GbjlPointMemberFilter { get; set; }

        public IndexModel()
        {
            
        }

        public class GbjlPointMemberFilterInput
        {
            [GbjlPointSelectorAttribute(RunScriptOnWindowLoad = true)]
            [Display(Name = "GbjlPointMemberPointId")]
            public Guid? PointId { get; set; }

            [Display(Name = "GbjlPointMemberMemberType")]
            public GbjlPointMemberType? MemberType { get; set; }


            [GbjlMemberSelectorAttribute(RunScriptOnWindowLoad = true)]
            [Display(Name = "GbjlPointMemberMemberId")]
            public Guid? MemberId { get; set; }

            /// <summary>
            /// MemberName uses the same display key as MemberId, so both fields get the same label.
            /// </summary>
            [Display(Name = "GbjlPointMemberMemberId")]
            public string MemberName { get; set; }
        }
    }
}
