/*
 * Drives the record pages of the hosted app over HTTP. The daily record is made and edited through
 * its create and edit modals. Fence alarm, message and point-member daily records are written
 * straight into the database and read back through their all-list endpoints. Each test makes its
 * own members, points and projects under names from ModalClient.Unique, so its queries can pick
 * out its own rows. The edit test fetches the edit form first and reposts the times it renders,
 * checking that an edit round trip leaves the stored start and end times as they were.
 */
using System.Text.RegularExpressions;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Records;

namespace Zalvotia.Ics.Gbjl.Tests;

/// <summary>
/// Daily records through their modals; the device-written records put straight into the database
/// and read through their lists.
/// </summary>
[Collection(HostCollection.Name)]
public class RecordTests(GbjlHostFactory factory)
{
    private readonly HttpClient _client = factory.CreateClient();

    /// <summary>
    /// Inserts entities directly, without going through the pages. A fresh scope gives its own
    /// GbjlDbContext, all rows are saved in one SaveChangesAsync call, and disposing the scope when
    /// the method ends disposes the context.
    /// </summary>
    private async Task AddAsync(params object[] rows)
    {
        using var scope = factory.Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<GbjlDbContext>();
        db.AddRange(rows);
        await db.SaveChangesAsync();
    }

    [Fact]
    public async Task Daily_record_is_created_listed_by_whole_days_and_edited_keeping_its_times()
    {
        var name = ModalClient.Unique("Member");
        var memberId = await _client.CreateMemberAsync(name);
        await _client.PostModalAsync("/Gbjl/Records/GbjlDailyRecord/CreateModal", new()
        {
            ["ViewModel.MemberId"] = memberId, ["ViewModel.DailyId"] = Guid.NewGuid().ToString(),
            ["ViewModel.StartTime"] = "2026-12-10T08:30", ["ViewModel.EndTime"] = "2026-12-10T17:15",
            ["ViewModel.IsFinished"] = "true", ["ViewModel.TotalSeconds"] = "3600"
        });
        var list = $"/api/app/gbjl-daily-record/all-list?name={name}";
        // The date bounds work on whole days. The record runs 08:30 to 17:15 on the 10th, yet a
        // start bound of 12:00 and an end bound of 00:00 on that same day still return it.
        var record = (await _client.GetItemsAsync($"{list}&startDate=2026-12-10T12:00&endDate=2026-12-10T00:00")).Single();
        Assert.Equal(name, record.GetProperty("memberName").GetString());
        // A start bound on the 11th, or an end bound at 23:59 on the 9th, each leave the record
        // out.
        Assert.Empty(await _client.GetItemsAsync($"{list}&startDate=2026-12-11T00:00"));
        Assert.Empty(await _client.GetItemsAsync($"{list}&endDate=2026-12-09T23:59"));

        // The edit posts back the times its form shows, as the browser does.
        var editUrl = $"/Gbjl/Records/GbjlDailyRecord/EditModal?id={record.Id()}";
        var form = await _client.GetPageAsync(editUrl);
        // Reads the value attribute that the edit form renders for the given ViewModel field, so
        // the post below sends back what a browser would.
        string Shown(string field) => Regex.Match(form, $"name=\"ViewModel.{field}\" value=\"([^\"]*)\"").Groups[1].Value;
        await _client.PostModalAsync(editUrl, new()
        {
            ["Id"] = record.Id(), ["ViewModel.MemberId"] = memberId, ["ViewModel.StartTime"] = Shown("StartTime"),
            ["ViewModel.EndTime"] = Shown("EndTime"), ["ViewModel.IsFinished"] = "false", ["ViewModel.TotalSeconds"] = "1800"
        });
        // Filters by name alone now, without date bounds, so the single row is the edited record.
        record = (await _client.GetItemsAsync(list)).Single();
        Assert.Equal((1800, false), (record.GetProperty("totalSeconds").GetInt32(), record.GetProperty("isFinished").GetBoolean()));
        // The times posted back from the form must be stored unchanged to the second, while the
        // seconds and the finished flag take their new values.
        Assert.Equal(new[] { "2026-12-10T08:30:00", "2026-12-10T17:15:00" },
            new[] { record.GetProperty("startTime").GetString(), record.GetProperty("endTime").GetString() });
    }

    [Fact]
    public async Task Fence_alarms_are_listed_newest_first()
    {
        var memberId = Guid.Parse(await _client.CreateMemberAsync(ModalClient.Unique("Member")));
        var pointName = ModalClient.Unique("Point");
        var pointId = Guid.Parse(await _client.CreatePointAsync(await _client.CreateRoadAsync(ModalClient.Unique("Road")), pointName));
        // Two alarms a day apart at the same point, whose name is unique to this test.
        await AddAsync(
            new GbjlFenceAlarmRecord { Id = Guid.NewGuid(), MemberId = memberId, PointId = pointId, AlarmTime = new DateTime(2026, 1, 1) },
            new GbjlFenceAlarmRecord { Id = Guid.NewGuid(), MemberId = memberId, PointId = pointId, AlarmTime = new DateTime(2026, 1, 2) });

        // The list is fetched unfiltered, so rows are narrowed to this test's point by name before
        // the order is checked.
        var alarms = (await _client.GetItemsAsync("/api/app/gbjl-fence-alarm-record/all-list"))
            .Where(a => a.GetProperty("pointName").GetString() == pointName).ToArray();
        // Newest first: the 2nd comes before the 1st.
        Assert.Equal(new[] { "2026-01-02T00:00:00", "2026-01-01T00:00:00" }, alarms.Names("alarmTime"));
    }

    [Fact]
    public async Task Message_records_are_filtered_by_their_members_fields()
    {
        var projectId = await _client.CreateProjectAsync(ModalClient.Unique("Project"));
        // Only this member is given the project, through the extra form field; the other member
        // has none.
        var memberId = Guid.Parse(await _client.CreateMemberAsync(ModalClient.Unique("Member"), new() { ["ViewModel.ProjectId"] = projectId }));
        var otherMemberId = Guid.Parse(await _client.CreateMemberAsync(ModalClient.Unique("Member")));
        await AddAsync(
            new GbjlMessageRecord { Id = Guid.NewGuid(), MemberId = memberId, SendTime = DateTime.Now, Content = "in project" },
            new GbjlMessageRecord { Id = Guid.NewGuid(), MemberId = otherMemberId, SendTime = DateTime.Now, Content = "elsewhere" });

        // Filtering by project goes through the member's project, so only the first message comes
        // back; filtering by member id returns only the second.
        Assert.Equal(new[] { "in project" }, (await _client.GetItemsAsync($"/api/app/gbjl-message-record/all-list?projectId={projectId}")).Names("content"));
        Assert.Equal(new[] { "elsewhere" }, (await _client.GetItemsAsync($"/api/app/gbjl-message-record/all-list?memberId={otherMemberId}")).Names("content"));
    }

    [Fact]
    public async Task Point_member_daily_records_are_filtered_through_point_road_and_section()
    {
        var projectName = ModalClient.Unique("Project");
        var projectId = await _client.CreateProjectAsync(projectName);
        var sectionName = ModalClient.Unique("Section");
        var sectionId = await _client.CreateSectionAsync(projectId, sectionName);
        // Made here rather than through CreateRoadAsync, which would put the road in a new project
        // and section. The first point must sit under the project and section made above.
        await _client.PostModalAsync("/Gbjl/Infos/GbjlRoad/CreateModal", new() { ["ViewModel.SectionId"] = sectionId, ["ViewModel.Name"] = "Road", ["ViewModel.OrderNum"] = "1" });
        var roadId = (await _client.GetItemsAsync($"/api/app/gbjl-road/all-list?sectionId={sectionId}")).Single().Id();
        var pointId = Guid.Parse(await _client.CreatePointAsync(roadId, ModalClient.Unique("Point")));
        // The second point's road belongs to a separate project and section, so that point falls
        // outside the project and section filters below.
        var otherPointId = Guid.Parse(await _client.CreatePointAsync(await _client.CreateRoadAsync(ModalClient.Unique("Road")), ModalClient.Unique("Point")));
        var memberId = Guid.Parse(await _client.CreateMemberAsync(ModalClient.Unique("Member")));
        await AddAsync(
            new GbjlPointMemberDailyRecord { Id = Guid.NewGuid(), PointId = pointId, MemberId = memberId, RecordTime = new DateTime(2026, 3, 5, 7, 0, 0) },
            new GbjlPointMemberDailyRecord { Id = Guid.NewGuid(), PointId = otherPointId, MemberId = memberId, RecordTime = new DateTime(2026, 3, 5, 8, 0, 0) });

        // Only the first record reaches the project through point, road and section, and its
        // project and section names come back with it.
        var record = (await _client.GetItemsAsync($"/api/app/gbjl-point-member-daily-record/all-list?projectId={projectId}")).Single();
        Assert.Equal((projectName, sectionName), (record.GetProperty("projectName").GetString(), record.GetProperty("sectionName").GetString()));
        // Date-only bounds on the same day keep the record made at 07:00.
        Assert.Single(await _client.GetItemsAsync($"/api/app/gbjl-point-member-daily-record/all-list?sectionId={sectionId}&startDate=2026-03-05&endDate=2026-03-05"));
        // A start date of the next day drops the record even though the point filter matches.
        Assert.Empty(await _client.GetItemsAsync($"/api/app/gbjl-point-member-daily-record/all-list?pointId={pointId}&startDate=2026-03-06"));
    }
}
