/*
 * Builds the main navigation from a fixed table. Each group becomes a parent item, and each page
 * name under it becomes a child link, with display text looked up in the module's localization
 * resource. Any other menu is left untouched.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Gbjl.Localization;

namespace Zalvotia.Ics.Gbjl.Web.Menus;

/// <summary>
/// Adds one main-menu item per Index page, grouped as the pages are under Infos, Records and Reports.
/// </summary>
public class GbjlMenuContributor : IMenuContributor
{
    /// <summary>
    /// Groups and pages are added in array order, so this order is the order shown. A page name
    /// must match its folder under Pages/Gbjl/&lt;group&gt;, because the link is built from both
    /// names.
    /// </summary>
    private static readonly (string Group, string[] Pages)[] Groups =
    {
        ("Infos", new[]
        {
            "GbjlProject", "GbjlSection", "GbjlDepartment", "GbjlJob", "GbjlMemberType", "GbjlTeam",
            "GbjlMember", "GbjlRoad", "GbjlPointMember", "GbjlSectionUser"
        }),
        ("Records", new[] { "GbjlDailyRecord", "GbjlFenceAlarmRecord", "GbjlMessageRecord", "GbjlPointMemberDailyRecord" }),
        ("Reports", new[] { "MemberDaily", "MemberMonthly", "Monthly" })
    };

    public Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name != StandardMenus.Main)
        {
            return Task.CompletedTask;
        }
        var l = context.ServiceProvider.GetRequiredService<IStringLocalizer<GbjlResource>>();
        foreach (var (group, pages) in Groups)
        {
            var groupItem = new ApplicationMenuItem("Gbjl." + group, l["Menu:" + group]);
            foreach (var page in pages)
            {
                // For example, group Records and page GbjlDailyRecord give the name
                // Gbjl.GbjlDailyRecord, text from Menu:GbjlDailyRecord, and the URL
                // /Gbjl/Records/GbjlDailyRecord.
                groupItem.AddItem(new ApplicationMenuItem("Gbjl." + page, l["Menu:" + page], $"/Gbjl/{group}/{page}"));
            }
            context.Menu.AddItem(groupItem);
        }
        return Task.CompletedTask;
    }
}
