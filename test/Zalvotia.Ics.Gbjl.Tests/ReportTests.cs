/*
 * Checks the member-daily, member-monthly and monthly reports over daily records made through the
 * create modal. SeedAsync makes two members under one name prefix and four records across the 3rd
 * and 4th of a month, and each test seeds a different month. Row reduces a report row to member
 * name, a chosen count column and total seconds, so whole reports compare as tuple arrays.
 */
using System.Text.Json;

namespace Zalvotia.Ics.Gbjl.Tests;

/// <summary>
/// The three reports on daily records made for them: two members, two days.
/// </summary>
[Collection(HostCollection.Name)]
public class ReportTests(GbjlHostFactory factory)
{
    private readonly HttpClient _client = factory.CreateClient();

    /// <summary>
    /// Start and end are the same bare date, so each record sits at midnight of its day; no
    /// finished flag is posted.
    /// </summary>
    private async Task AddRecordAsync(string memberId, string start, int seconds)
    {
        await _client.PostModalAsync("/Gbjl/Records/GbjlDailyRecord/CreateModal", new()
        {
            ["ViewModel.MemberId"] = memberId, ["ViewModel.DailyId"] = Guid.NewGuid().ToString(),
            ["ViewModel.StartTime"] = start, ["ViewModel.EndTime"] = start, ["ViewModel.TotalSeconds"] = seconds.ToString()
        });
    }

    /// <summary>
    /// Member A: two records on the 3rd, one on the 4th; member B: one on the 4th.
    /// </summary>
    private async Task<string> SeedAsync(string month)
    {
        var name = ModalClient.Unique("Member");
        var a = await _client.CreateMemberAsync(name + "A");
        var b = await _client.CreateMemberAsync(name + "B");
        await AddRecordAsync(a, $"{month}-03", 100);
        await AddRecordAsync(a, $"{month}-03", 200);
        await AddRecordAsync(a, $"{month}-04", 400);
        await AddRecordAsync(b, $"{month}-04", 800);
        // The shared prefix, which as a name filter matches both members.
        return name;
    }

    /// <summary>
    /// Total seconds is read as a long, which is why the expected tuples use the L suffix.
    /// </summary>
    private static (string, int, long) Row(JsonElement row, string count) =>
        (row.GetProperty("memberName").GetString(), row.GetProperty(count).GetInt32(), row.GetProperty("totalSeconds").GetInt64());

    [Fact]
    public async Task Member_daily_counts_the_days_records_and_lists_members_without_any()
    {
        var name = await SeedAsync("2029-01");
        var rows = await _client.GetItemsAsync($"/api/app/gbjl-report/member-daily?date=2029-01-03&name={name}");
        // On the 3rd member A has two records totalling 100 + 200 = 300 seconds. Member B has none
        // that day but still gets a row with zero counts.
        Assert.Equal(new[] { (name + "A", 2, 300L), (name + "B", 0, 0L) }, rows.Select(r => Row(r, "recordCount")));
        Assert.Equal("2029-01-03T00:00:00", rows[0].GetProperty("firstStartTime").GetString());
        // With no record that day, the first start time is JSON null rather than missing.
        Assert.Equal(JsonValueKind.Null, rows[1].GetProperty("firstStartTime").ValueKind);
    }

    [Fact]
    public async Task Member_monthly_takes_the_month_from_monthly_else_from_date()
    {
        var name = await SeedAsync("2029-02");
        // A works on the 3rd and 4th, giving 2 days and 100 + 200 + 400 = 700 seconds; B works
        // only on the 4th, with 800.
        var expected = new[] { (name + "A", 2, 700L), (name + "B", 1, 800L) };
        // The monthly parameter wins: the date points to 2020, yet the February 2029 figures come
        // back.
        var byMonthly = await _client.GetItemsAsync($"/api/app/gbjl-report/member-monthly?monthly=2029-02-01&date=2020-01-01&name={name}");
        Assert.Equal(expected, byMonthly.Select(r => Row(r, "workDays")));
        Assert.Equal(3, byMonthly[0].GetProperty("recordCount").GetInt32());
        // With only a date given, any day in the month, here the 17th, selects that month.
        var byDate = await _client.GetItemsAsync($"/api/app/gbjl-report/member-monthly?date=2029-02-17&name={name}");
        Assert.Equal(expected, byDate.Select(r => Row(r, "workDays")));
    }

    [Fact]
    public async Task Monthly_has_a_row_for_every_day_of_the_month()
    {
        await SeedAsync("2029-04");
        // No name filter is used, so each day row totals every record on that date.
        var rows = await _client.GetItemsAsync("/api/app/gbjl-report/monthly?date=2029-04-01");
        Assert.Equal(30, rows.Length);
        var days = rows.Select(r => (r.GetProperty("memberCount").GetInt32(), r.GetProperty("recordCount").GetInt32(), r.GetProperty("totalSeconds").GetInt64())).ToArray();
        // Slice 1..4 covers the 2nd to the 4th. The 2nd is empty, the 3rd has A's two records (300
        // seconds), and the 4th has one record each from A and B (400 + 800 = 1200).
        Assert.Equal(new[] { (0, 0, 0L), (1, 2, 300L), (2, 2, 1200L) }, days[1..4]);
    }

    [Fact]
    public async Task Point_type_filter_keeps_all_members_or_those_with_or_without_a_point()
    {
        var name = ModalClient.Unique("Member");
        var withPoint = await _client.CreateMemberAsync(name + "A");
        await _client.CreateMemberAsync(name + "B");
        var pointId = await _client.CreatePointAsync(await _client.CreateRoadAsync(ModalClient.Unique("Road")), ModalClient.Unique("Point"));
        // Assigning member A to a point is what separates HasPoint from NoPoint below.
        await _client.PostModalAsync("/Gbjl/Infos/GbjlPointMember/CreateModal",
            new() { ["ViewModel.PointId"] = pointId, ["ViewModel.MemberType"] = "Member", ["ViewModel.MemberId"] = withPoint });

        // No records were seeded for this date, yet members are still listed, so only the point
        // type decides which of them appear.
        async Task<string[]> Members(string pointType) =>
            (await _client.GetItemsAsync($"/api/app/gbjl-report/member-daily?date=2029-01-01&name={name}&pointType={pointType}")).Names("memberName");
        Assert.Equal(new[] { name + "A", name + "B" }, await Members("All"));
        Assert.Equal(new[] { name + "A" }, await Members("HasPoint"));
        Assert.Equal(new[] { name + "B" }, await Members("NoPoint"));
    }
}
