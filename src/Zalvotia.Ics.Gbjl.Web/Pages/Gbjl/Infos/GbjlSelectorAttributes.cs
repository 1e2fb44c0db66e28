using EasyAbp.Abp.TagHelperPlus.EasySelector;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Infos;

/// <summary>
/// Picks a point from the point list API.
/// </summary>
public class GbjlPointSelectorAttribute : EasySelectorAttribute
{
    public GbjlPointSelectorAttribute()
        : base("/api/app/gbjl-point/all-list", "/api/app/gbjl-point/{id}", "id", "name", "id", "items",
            "Gbjl", "filter", 1000, true, false)
    {
    }
}

/// <summary>
/// Picks a member from the member list API.
/// </summary>
public class GbjlMemberSelectorAttribute : EasySelectorAttribute
{
    public GbjlMemberSelectorAttribute()
        : base("/api/app/gbjl-member/all-list", "/api/app/gbjl-member/{id}", "id", "name", "id", "items",
            "Gbjl", "filter", 1000, true, false)
    {
    }
}
