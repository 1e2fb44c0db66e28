namespace Zalvotia.Ics.Gbjl.Tests;

/// <summary>
/// Members with their photo, section users, points and point members.
/// </summary>
[Collection(HostCollection.Name)]
public class PeopleAndPointTests(GbjlHostFactory factory)
{
    private readonly HttpClient _client = factory.CreateClient();

    [Fact]
    public async Task Member_photo_is_uploaded_on_create_and_on_edit_and_then_served()
    {
        var name = ModalClient.Unique("Zhang");
        var photo = new byte[] { 0xFF, 0xD8, 0xFF, 1, 2, 3 };
        await _client.PostModalAsync("/Gbjl/Infos/GbjlMember/CreateModal", new() { ["ViewModel.Name"] = name },
            ("UploadFile", "me.jpg", photo));
        var member = (await _client.GetItemsAsync($"/api/app/gbjl-member/all-list?name={name}")).Single();
        var headImg = member.GetProperty("headImg").GetString();
        Assert.StartsWith("/uploads/gbjl/", headImg);
        Assert.Equal(photo, await _client.GetByteArrayAsync(headImg));

        var newPhoto = new byte[] { 0xFF, 0xD8, 0xFF, 9 };
        await _client.PostModalAsync($"/Gbjl/Infos/GbjlMember/EditModal?id={member.Id()}",
            new() { ["Id"] = member.Id(), ["ViewModel.Name"] = name, ["ViewModel.Code"] = "Z01", ["ViewModel.HeadImg"] = headImg },
            ("UploadFile", "new.jpg", newPhoto));
        member = (await _client.GetItemsAsync($"/api/app/gbjl-member/all-list?name={name}")).Single();
        Assert.Equal("Z01", member.GetProperty("code").GetString());
        Assert.Equal(newPhoto, await _client.GetByteArrayAsync(member.GetProperty("headImg").GetString()));
    }

    [Fact]
    public async Task Member_list_applies_each_filter_only_when_it_is_set()
    {
        var projectId = await _client.CreateProjectAsync(ModalClient.Unique("Project"));
        var sectionId = await _client.CreateSectionAsync(projectId, ModalClient.Unique("Section"));
        var name = ModalClient.Unique("Member");
        await _client.CreateMemberAsync(name + "A", new() { ["ViewModel.ProjectId"] = projectId, ["ViewModel.SectionId"] = sectionId });
        await _client.CreateMemberAsync(name + "B", new() { ["ViewModel.ProjectId"] = projectId });
        await _client.CreateMemberAsync(name + "C");

        Assert.Equal(new[] { name + "A", name + "B", name + "C" }, (await _client.GetItemsAsync($"/api/app/gbjl-member/all-list?name={name}")).Names().Order());
        Assert.Equal(new[] { name + "A", name + "B" }, (await _client.GetItemsAsync($"/api/app/gbjl-member/all-list?projectId={projectId}")).Names().Order());
        Assert.Equal(new[] { name + "A" }, (await _client.GetItemsAsync($"/api/app/gbjl-member/all-list?sectionId={sectionId}&name={name}")).Names());
        Assert.Empty(await _client.GetItemsAsync($"/api/app/gbjl-member/all-list?projectId={projectId}&name={name}C"));
    }

    [Fact]
    public async Task Section_user_is_created_from_the_listed_users_filtered_and_edited()
    {
        const string li = "3a1f0000-0000-0000-0000-000000000002", wang = "3a1f0000-0000-0000-0000-000000000003";
        var projectId = await _client.CreateProjectAsync(ModalClient.Unique("Project"));
        var sectionId = await _client.CreateSectionAsync(projectId, ModalClient.Unique("Section"));
        var otherSectionId = await _client.CreateSectionAsync(projectId, ModalClient.Unique("Section"));
        Assert.Contains($"<option value=\"{li}\">Li(li01)</option>", await _client.GetPageAsync("/Gbjl/Infos/GbjlSectionUser/CreateModal"));

        await _client.PostModalAsync("/Gbjl/Infos/GbjlSectionUser/CreateModal", new() { ["ViewModel.UserId"] = li, ["ViewModel.SectionId"] = sectionId });
        await _client.PostModalAsync("/Gbjl/Infos/GbjlSectionUser/CreateModal", new() { ["ViewModel.UserId"] = wang, ["ViewModel.SectionId"] = otherSectionId });
        var link = (await _client.GetItemsAsync($"/api/app/gbjl-section-user/all-list?sectionId={sectionId}")).Single();
        Assert.Equal(li, link.GetProperty("userId").GetString());

        await _client.PostModalAsync($"/Gbjl/Infos/GbjlSectionUser/EditModal?id={link.Id()}",
            new() { ["Id"] = link.Id(), ["ViewModel.UserId"] = wang, ["ViewModel.SectionId"] = sectionId });
        var links = await _client.GetItemsAsync($"/api/app/gbjl-section-user/all-list?userId={wang}&sectionId={sectionId}");
        Assert.Equal(link.Id(), links.Single().Id());
    }

    [Fact]
    public async Task Point_create_modal_opened_with_a_position_type_prefills_it()
    {
        var form = await _client.GetPageAsync("/Gbjl/Infos/GbjlPoint/CreateModal?t=LngLat");
        Assert.Contains("<option value=\"LngLat\" selected>", form);
        Assert.Contains("<option value=\"Empty\" selected>", form);
        Assert.Contains("name=\"ViewModel.Lat\" required value=\"28\"", form);

        var roadId = await _client.CreateRoadAsync(ModalClient.Unique("Road"));
        var name = ModalClient.Unique("Point");
        await _client.PostModalAsync("/Gbjl/Infos/GbjlPoint/CreateModal?t=K", new()
        {
            ["ViewModel.Name"] = name, ["ViewModel.RoadId"] = roadId, ["ViewModel.K"] = "12.5", ["ViewModel.L"] = "1",
            ["ViewModel.Lat"] = "28", ["ViewModel.Lng"] = "119", ["ViewModel.Distance"] = "50",
            ["ViewModel.State"] = "Empty", ["ViewModel.PositionType"] = "K", ["ViewModel.PositionValue"] = "K12+500"
        });
        var point = (await _client.GetItemsAsync("/api/app/gbjl-point/all-list")).Named(name);
        Assert.Equal(("K", 12.5, "K12+500"), (point.GetProperty("positionType").GetString(), point.GetProperty("k").GetDouble(), point.GetProperty("positionValue").GetString()));
    }

    [Fact]
    public async Task Point_is_created_through_the_map_modal_and_edited_with_its_road_by_name()
    {
        var roadName = ModalClient.Unique("Road");
        var roadId = await _client.CreateRoadAsync(roadName);
        Assert.Contains($"<option value=\"{roadId}\">{roadName}</option></optgroup>", await _client.GetPageAsync("/Gbjl/Infos/GbjlPoint/CreateMapModal"));
        var name = ModalClient.Unique("Point");
        var id = await _client.CreatePointAsync(roadId, name, 119.2, 28.1);

        Assert.Contains($"value=\"{roadName}\" class=\"form-control\" readonly", await _client.GetPageAsync($"/Gbjl/Infos/GbjlPoint/EditModal?id={id}"));
        await _client.PostModalAsync($"/Gbjl/Infos/GbjlPoint/EditModal?id={id}", new()
        {
            ["Id"] = id, ["ViewModel.RoadName"] = roadName, ["ViewModel.Name"] = name, ["ViewModel.K"] = "0", ["ViewModel.L"] = "0",
            ["ViewModel.Lat"] = "28.2", ["ViewModel.Lng"] = "119.3", ["ViewModel.Distance"] = "10", ["ViewModel.State"] = "Empty"
        });
        var point = (await _client.GetItemsAsync("/api/app/gbjl-point/all-list")).Named(name);
        Assert.Equal((roadName, 119.3, "Empty"), (point.GetProperty("roadName").GetString(), point.GetProperty("lng").GetDouble(), point.GetProperty("state").GetString()));
    }

    [Fact]
    public async Task Point_member_links_a_member_to_a_point_and_filters_by_point_and_member()
    {
        var roadId = await _client.CreateRoadAsync(ModalClient.Unique("Road"));
        var pointName = ModalClient.Unique("Point");
        var pointId = await _client.CreatePointAsync(roadId, pointName);
        var otherPointId = await _client.CreatePointAsync(roadId, ModalClient.Unique("Point"));
        var memberName = ModalClient.Unique("Member");
        var memberId = await _client.CreateMemberAsync(memberName);
        var otherMemberId = await _client.CreateMemberAsync(ModalClient.Unique("Member"));
        Assert.Contains("data-list-url=\"/api/app/gbjl-point/all-list\"", await _client.GetPageAsync("/Gbjl/Infos/GbjlPointMember/CreateModal"));

        await _client.PostModalAsync("/Gbjl/Infos/GbjlPointMember/CreateModal",
            new() { ["ViewModel.PointId"] = pointId, ["ViewModel.MemberType"] = "Leader", ["ViewModel.MemberId"] = memberId });
        await _client.PostModalAsync("/Gbjl/Infos/GbjlPointMember/CreateModal",
            new() { ["ViewModel.PointId"] = otherPointId, ["ViewModel.MemberType"] = "Member", ["ViewModel.MemberId"] = otherMemberId });
        var link = (await _client.GetItemsAsync($"/api/app/gbjl-point-member/all-list?pointId={pointId}")).Single();
        Assert.Equal((pointName, memberName, "Leader"), (link.GetProperty("pointName").GetString(), link.GetProperty("memberName").GetString(), link.GetProperty("memberType").GetString()));
        Assert.Equal(link.Id(), (await _client.GetItemsAsync($"/api/app/gbjl-point-member/all-list?memberId={memberId}")).Single().Id());

        await _client.PostModalAsync($"/Gbjl/Infos/GbjlPointMember/EditModal?id={link.Id()}",
            new() { ["Id"] = link.Id(), ["ViewModel.PointName"] = pointName, ["ViewModel.MemberName"] = memberName, ["ViewModel.Description"] = "night" });
        link = (await _client.GetItemsAsync($"/api/app/gbjl-point-member/all-list?memberName={memberName}")).Single();
        Assert.Equal(("night", pointId), (link.GetProperty("description").GetString(), link.GetProperty("pointId").GetString()));
    }
}
