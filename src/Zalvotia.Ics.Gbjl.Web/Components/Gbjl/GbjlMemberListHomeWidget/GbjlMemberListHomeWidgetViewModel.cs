/*
 * Carries the sizing strings, the interval and the loaded member type and member lists from the
 * view component to its Razor view.
 */
using Zalvotia.Ics.Gbjl.Infos.Dtos;
using System.Collections.Generic;

namespace Zalvotia.Ics.Gbjl.Web.Components.Gbjl.GbjlMemberListHomeWidget;

public class GbjlMemberListHomeWidgetViewModel
{

    public string Height { get; set; }
    public string ItemHeight { get; set; }
    public int Interval { get; set; }
    public List<GbjlMemberTypeDto> MemberTypeList { get; set; }
    public List<GbjlMemberDto> MemberList { get; set; }
}
