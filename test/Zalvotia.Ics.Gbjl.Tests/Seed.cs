/*
 * Extension methods on HttpClient that make projects, sections, roads, members and points. Each
 * posts its create modal, then reads the new row back from the matching all-list endpoint and
 * returns its id. Rows are looked up by name, so callers pass unique names. CreateRoadAsync first
 * creates a project and a section, so each road gets a parent of its own.
 */
namespace Zalvotia.Ics.Gbjl.Tests;

/// <summary>
/// Master data made through the create modals, for the tests of the pages that use it.
/// </summary>
public static class Seed
{
    public static async Task<string> CreateProjectAsync(this HttpClient client, string name, string groupId = "")
    {
        await client.PostModalAsync("/Gbjl/Infos/GbjlProject/CreateModal",
            new() { ["ViewModel.Name"] = name, ["ViewModel.MessageCenterGroupId"] = groupId });
        // The all-list is not filtered; the new row is picked out by its name.
        return (await client.GetItemsAsync("/api/app/gbjl-project/all-list")).Named(name).Id();
    }

    public static async Task<string> CreateSectionAsync(this HttpClient client, string projectId, string name)
    {
        await client.PostModalAsync("/Gbjl/Infos/GbjlSection/CreateModal",
            new() { ["ViewModel.ProjectId"] = projectId, ["ViewModel.Name"] = name });
        return (await client.GetItemsAsync($"/api/app/gbjl-section/all-list?projectId={projectId}")).Named(name).Id();
    }

    /// <summary>
    /// A road in a new section of a new project.
    /// </summary>
    public static async Task<string> CreateRoadAsync(this HttpClient client, string name)
    {
        // A new project and section mean the section holds only this road, which is what lets
        // Single find it at the end.
        var sectionId = await client.CreateSectionAsync(await client.CreateProjectAsync(ModalClient.Unique("Project")), ModalClient.Unique("Section"));
        await client.PostModalAsync("/Gbjl/Infos/GbjlRoad/CreateModal",
            new() { ["ViewModel.SectionId"] = sectionId, ["ViewModel.Name"] = name, ["ViewModel.OrderNum"] = "1" });
        return (await client.GetItemsAsync($"/api/app/gbjl-road/all-list?sectionId={sectionId}")).Single().Id();
    }

    public static async Task<string> CreateMemberAsync(this HttpClient client, string name, Dictionary<string, string> fields = null)
    {
        // Copies the caller's fields, so their dictionary is left unchanged, and sets the name
        // last so it overrides any name among them.
        var form = new Dictionary<string, string>(fields ?? new()) { ["ViewModel.Name"] = name };
        await client.PostModalAsync("/Gbjl/Infos/GbjlMember/CreateModal", form);
        // Single needs the name filter to match this member alone.
        return (await client.GetItemsAsync($"/api/app/gbjl-member/all-list?name={name}")).Single().Id();
    }

    public static async Task<string> CreatePointAsync(this HttpClient client, string roadId, string name, double lng = 119, double lat = 28)
    {
        await client.PostModalAsync("/Gbjl/Infos/GbjlPoint/CreateMapModal", new()
        {
            ["ViewModel.Name"] = name, ["ViewModel.RoadId"] = roadId, ["ViewModel.K"] = "0", ["ViewModel.L"] = "0",
            ["ViewModel.Lat"] = lat.ToString(System.Globalization.CultureInfo.InvariantCulture), ["ViewModel.Lng"] = lng.ToString(System.Globalization.CultureInfo.InvariantCulture), ["ViewModel.Distance"] = "10",
            ["ViewModel.State"] = "Normal", ["ViewModel.PositionType"] = "LngLat"
        });
        return (await client.GetItemsAsync("/api/app/gbjl-point/all-list")).Named(name).Id();
    }
}
