using System.Text.RegularExpressions;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.Gbjl.Web.Components.GbjlWeb.GbjlMemberListHomeWidget;

namespace Zalvotia.Ics.Gbjl.Tests;

[Collection(HostCollection.Name)]
public class HomeWidgetTests(GbjlHostFactory factory)
{
    [Fact]
    public async Task Home_page_shows_the_members_under_their_types_and_every_point_on_the_map()
    {
        var client = factory.CreateClient();
        var typeName = ModalClient.Unique("Type");
        await client.PostModalAsync("/Gbjl/Infos/GbjlMemberType/CreateModal",
            new() { ["ViewModel.Name"] = typeName, ["ViewModel.ShortName"] = "T", ["ViewModel.OrderNum"] = "1" });
        var typeId = (await client.GetItemsAsync($"/api/app/gbjl-member-type/all-list?name={typeName}")).Single().Id();
        var memberName = ModalClient.Unique("Member");
        await client.CreateMemberAsync(memberName, new() { ["ViewModel.MemberTypeId"] = typeId });
        await client.CreatePointAsync(await client.CreateRoadAsync(ModalClient.Unique("Road")), ModalClient.Unique("Point"));

        var home = await client.GetPageAsync("/");
        var item = Regex.Match(home, $"<h4>{typeName}</h4>.*?</ul>", RegexOptions.Singleline).Value;
        Assert.Contains($"<span>{memberName}</span>", item);
        foreach (var point in await client.GetItemsAsync("/api/app/gbjl-point/all-list"))
        {
            Assert.Contains($"<g class=\"gbjl-map-point\" data-id=\"{point.Id()}\"", home);
        }
        Assert.Contains("<script src=\"/Components/GbjlWeb/GbjlMemberListHomeWidget/index.js\"></script>", home);
    }

    [Fact]
    public void Member_list_parameters_turn_stored_strings_into_the_view_components_arguments()
    {
        var component = new GbjlDataHomeWidgetDashboardWidgetComponent(factory.Services);
        object Argument(object arguments, string name) => arguments.GetType().GetProperty(name)!.GetValue(arguments);

        var stored = new DashboardWidgetParamsDto();
        stored.ExtraProperties["interval"] = "3000";
        stored.ExtraProperties["height"] = "10rem";
        var arguments = component.BuildComponentParamsObject(stored);
        Assert.Equal((3000, "10rem", "18rem"), ((int)Argument(arguments, "interval"), Argument(arguments, "height"), Argument(arguments, "itemHeight")));

        Assert.Equal(5000, Argument(component.BuildComponentParamsObject(new DashboardWidgetParamsDto()), "interval"));
    }
}
