namespace Zalvotia.Ics.Gbjl.Tests;

[Collection(HostCollection.Name)]
public class DepartmentJobTests(GbjlHostFactory factory)
{
    [Fact]
    public async Task Department_is_created_listed_and_edited_through_the_modals()
    {
        var client = factory.CreateClient();
        var createForm = await client.GetPageAsync("/Gbjl/Infos/GbjlDepartment/CreateModal");
        Assert.Contains("name=\"ViewModel.Name\" required", createForm);

        var name = ModalClient.Unique("Patrol");
        await client.PostModalAsync("/Gbjl/Infos/GbjlDepartment/CreateModal",
            new() { ["ViewModel.Name"] = name, ["ViewModel.Description"] = "first" });
        var id = (await client.GetItemsAsync("/api/app/gbjl-department/all-list")).Named(name).Id();

        var editForm = await client.GetPageAsync($"/Gbjl/Infos/GbjlDepartment/EditModal?id={id}");
        Assert.Contains($"value=\"{name}\"", editForm);
        await client.PostModalAsync($"/Gbjl/Infos/GbjlDepartment/EditModal?id={id}",
            new() { ["Id"] = id, ["ViewModel.Name"] = name + " 2", ["ViewModel.Description"] = "changed" });

        var department = (await client.GetItemsAsync("/api/app/gbjl-department/all-list")).Named(name + " 2");
        Assert.Equal("changed", department.GetProperty("description").GetString());
    }
}
