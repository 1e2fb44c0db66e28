using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;

namespace Zalvotia.Ics.Gbjl.Tests;

/// <summary>
/// Projects, sections, member types, teams, roads and tunnels through their modals and lists.
/// </summary>
[Collection(HostCollection.Name)]
public class MasterDataTests(GbjlHostFactory factory)
{
    private readonly HttpClient _client = factory.CreateClient();

    [Fact]
    public async Task Project_keeps_its_message_group_through_an_edit()
    {
        const string group = "3a1f0000-0000-0000-0000-0000000000a1";
        var name = ModalClient.Unique("Project");
        var id = await _client.CreateProjectAsync(name, group);

        var form = await _client.GetPageAsync($"/Gbjl/Infos/GbjlProject/EditModal?id={id}");
        Assert.Contains($"<option value=\"{group}\" selected>", form);
        await _client.PostModalAsync($"/Gbjl/Infos/GbjlProject/EditModal?id={id}",
            new() { ["Id"] = id, ["ViewModel.Name"] = name, ["ViewModel.MessageCenterGroupId"] = group, ["ViewModel.Description"] = "north" });

        var project = (await _client.GetItemsAsync("/api/app/gbjl-project/all-list")).Named(name);
        Assert.Equal(group, project.GetProperty("messageCenterGroupId").GetString());
        Assert.Equal("north", project.GetProperty("description").GetString());
    }

    [Fact]
    public async Task Section_filters_by_project_and_name_and_shows_its_project_on_edit()
    {
        var projectName = ModalClient.Unique("Project");
        var projectId = await _client.CreateProjectAsync(projectName);
        var otherProjectId = await _client.CreateProjectAsync(ModalClient.Unique("Project"));
        var name = ModalClient.Unique("Section");
        var id = await _client.CreateSectionAsync(projectId, name);
        await _client.CreateSectionAsync(otherProjectId, name + " other");

        Assert.Equal(new[] { name }, (await _client.GetItemsAsync($"/api/app/gbjl-section/all-list?projectId={projectId}")).Names());
        Assert.Equal(new[] { name + " other" }, (await _client.GetItemsAsync($"/api/app/gbjl-section/all-list?name={name} other")).Names());
        Assert.Equal(projectName, (await _client.GetItemsAsync($"/api/app/gbjl-section/all-list?name={name}"))[0].GetProperty("projectName").GetString());

        Assert.Contains($"value=\"{projectName}\" class=\"form-control\" readonly", await _client.GetPageAsync($"/Gbjl/Infos/GbjlSection/EditModal?id={id}"));
        await _client.PostModalAsync($"/Gbjl/Infos/GbjlSection/EditModal?id={id}",
            new() { ["Id"] = id, ["ViewModel.ProjectName"] = projectName, ["ViewModel.Name"] = name + " 2" });
        var section = (await _client.GetItemsAsync($"/api/app/gbjl-section/all-list?projectId={projectId}")).Single();
        Assert.Equal((name + " 2", projectId), (section.GetProperty("name").GetString(), section.GetProperty("projectId").GetString()));
    }

    [Fact]
    public async Task Member_types_are_listed_by_order_and_filtered_by_name()
    {
        var name = ModalClient.Unique("Type");
        foreach (var (suffix, order) in new[] { ("B", "2"), ("A", "1") })
        {
            await _client.PostModalAsync("/Gbjl/Infos/GbjlMemberType/CreateModal",
                new() { ["ViewModel.Name"] = name + suffix, ["ViewModel.ShortName"] = suffix, ["ViewModel.OrderNum"] = order });
        }
        Assert.Equal(new[] { name + "A", name + "B" }, (await _client.GetItemsAsync($"/api/app/gbjl-member-type/all-list?name={name}")).Names());

        var id = (await _client.GetItemsAsync($"/api/app/gbjl-member-type/all-list?name={name}B")).Single().Id();
        await _client.PostModalAsync($"/Gbjl/Infos/GbjlMemberType/EditModal?id={id}",
            new() { ["Id"] = id, ["ViewModel.Name"] = name + "B", ["ViewModel.ShortName"] = "B", ["ViewModel.OrderNum"] = "0" });
        Assert.Equal(new[] { name + "B", name + "A" }, (await _client.GetItemsAsync($"/api/app/gbjl-member-type/all-list?name={name}")).Names());
    }

    [Fact]
    public async Task Team_is_created_with_a_member_filtered_and_edited()
    {
        var memberName = ModalClient.Unique("Member");
        var memberId = await _client.CreateMemberAsync(memberName);
        Assert.Contains($"<option value=\"{memberId}\">{memberName}</option>", await _client.GetPageAsync("/Gbjl/Infos/GbjlTeam/CreateModal"));

        var name = ModalClient.Unique("Team");
        await _client.PostModalAsync("/Gbjl/Infos/GbjlTeam/CreateModal", new() { ["ViewModel.Name"] = name, ["ViewModel.MemberId"] = memberId });
        await _client.PostModalAsync("/Gbjl/Infos/GbjlTeam/CreateModal", new() { ["ViewModel.Name"] = name + " other" });
        var team = (await _client.GetItemsAsync($"/api/app/gbjl-team/all-list?name={name}")).Named(name);
        Assert.Equal(memberId, team.GetProperty("memberId").GetString());

        await _client.PostModalAsync($"/Gbjl/Infos/GbjlTeam/EditModal?id={team.Id()}",
            new() { ["Id"] = team.Id(), ["ViewModel.Name"] = name, ["ViewModel.MemberId"] = "", ["ViewModel.Description"] = "night" });
        team = (await _client.GetItemsAsync($"/api/app/gbjl-team/all-list?name={name}")).Named(name);
        Assert.Equal("night", team.GetProperty("description").GetString());
    }

    [Fact]
    public async Task Road_is_filtered_by_section_and_shows_the_section_name_on_edit()
    {
        var projectId = await _client.CreateProjectAsync(ModalClient.Unique("Project"));
        var sectionName = ModalClient.Unique("Section");
        var sectionId = await _client.CreateSectionAsync(projectId, sectionName);
        var otherSectionId = await _client.CreateSectionAsync(projectId, sectionName + " other");
        var name = ModalClient.Unique("Road");
        foreach (var section in new[] { sectionId, otherSectionId })
        {
            await _client.PostModalAsync("/Gbjl/Infos/GbjlRoad/CreateModal",
                new() { ["ViewModel.SectionId"] = section, ["ViewModel.Name"] = name, ["ViewModel.OrderNum"] = "1" });
        }
        var road = (await _client.GetItemsAsync($"/api/app/gbjl-road/all-list?sectionId={sectionId}")).Single();
        Assert.Equal(sectionName, road.GetProperty("sectionInfo").GetProperty("name").GetString());

        Assert.Contains($"value=\"{sectionName}\" class=\"form-control\" readonly", await _client.GetPageAsync($"/Gbjl/Infos/GbjlRoad/EditModal?id={road.Id()}"));
        await _client.PostModalAsync($"/Gbjl/Infos/GbjlRoad/EditModal?id={road.Id()}",
            new() { ["Id"] = road.Id(), ["ViewModel.SectionName"] = sectionName, ["ViewModel.Name"] = name + " 2", ["ViewModel.OrderNum"] = "3" });
        road = (await _client.GetItemsAsync($"/api/app/gbjl-road/all-list?sectionId={sectionId}")).Single();
        Assert.Equal((name + " 2", 3), (road.GetProperty("name").GetString(), road.GetProperty("orderNum").GetInt32()));
    }

    [Fact]
    public async Task Tunnel_is_created_on_a_road_through_its_modal()
    {
        var roadName = ModalClient.Unique("Road");
        var roadId = await _client.CreateRoadAsync(roadName);
        Assert.Contains($"<option value=\"{roadId}\">{roadName}</option>", await _client.GetPageAsync("/Gbjl/Infos/GbjlTunnel/CreateModal"));

        var name = ModalClient.Unique("Tunnel");
        await _client.PostModalAsync("/Gbjl/Infos/GbjlTunnel/CreateModal",
            new() { ["ViewModel.RoadId"] = roadId, ["ViewModel.Name"] = name, ["ViewModel.Description"] = "long" });

        using var scope = factory.Services.CreateScope();
        var tunnel = await scope.ServiceProvider.GetRequiredService<GbjlDbContext>().Tunnels.SingleAsync(t => t.Name == name);
        Assert.Equal(roadId, tunnel.RoadId.ToString());
    }
}
