/*
 * Builds summaries from daily records: per member for one day, per member for one month, and per
 * day across a month. The two member reports load the members chosen by FilterMembers, ordered by
 * name. GetRecordsAsync then fetches those members' records whose StartTime falls in a half-open
 * window, and each row is folded in memory from that single list. The per-day monthly report skips
 * member filtering and takes every record of the month. All three query the injected GbjlDbContext
 * directly rather than going through GbjlAppService.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Enums;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Records;
using Zalvotia.Ics.Gbjl.Reports.Dtos;

namespace Zalvotia.Ics.Gbjl.Reports;

public class GbjlReportAppService : IGbjlReportAppService, ITransientDependency
{
    private readonly GbjlDbContext _dbContext;

    public GbjlReportAppService(GbjlDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// One row per member that matches the filter, with that day's records; zero where none.
    /// </summary>
    public async Task<ListResultDto<GbjlReportMemberDailyDto>> GetMemberDailyAsync(GbjlReportMemberDailyInput input)
    {
        // Truncated to midnight, so the window is that whole calendar day whatever time Date
        // carries.
        var day = input.Date.Date;
        // Materialized so one member list drives both the record query and the rows; a member with
        // no records still gets a row.
        var members = await FilterMembers(input).ToListAsync();
        var records = await GetRecordsAsync(members, day, day.AddDays(1));
        return new(members.Select(m =>
        {
            var own = records.Where(r => r.MemberId == m.Id).ToList();
            // FirstStartTime needs the Count guard because Min over an empty sequence of
            // non-nullable DateTime throws. Max over the nullable EndTime instead returns null
            // when there are no records and skips records with no end time. Casting to long sums
            // past the uint range, so two records of 4,000,000,000 seconds total 8,000,000,000.
            return new GbjlReportMemberDailyDto
            {
                MemberId = m.Id,
                MemberName = m.Name,
                RecordCount = own.Count,
                FirstStartTime = own.Count == 0 ? null : own.Min(r => r.StartTime),
                LastEndTime = own.Max(r => r.EndTime),
                TotalSeconds = own.Sum(r => (long)r.TotalSeconds)
            };
        }).ToList());
    }

    /// <summary>
    /// The month is Monthly ("yyyy-MM-01") when it is set, else Date's; work days are the days with
    /// a record.
    /// </summary>
    public async Task<ListResultDto<GbjlReportMemberMonthlyDto>> GetMemberMonthlyAsync(GbjlReportMemberMonthlyInput input)
    {
        // A set Monthly wins. ParseExact with "yyyy-MM-dd" keeps whatever day the string names, so
        // a day other than 01 starts the window on that day, and a malformed string throws
        // FormatException. Without Monthly, the first of Date's month is used.
        var month = string.IsNullOrEmpty(input.Monthly)
            ? new DateTime(input.Date.Year, input.Date.Month, 1)
            : DateTime.ParseExact(input.Monthly, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        var members = await FilterMembers(input).ToListAsync();
        // The window runs from month up to, but not including, the same day of the next month.
        var records = await GetRecordsAsync(members, month, month.AddMonths(1));
        return new(members.Select(m =>
        {
            var own = records.Where(r => r.MemberId == m.Id).ToList();
            // WorkDays counts distinct StartTime dates, so three records on the same day count as
            // one work day.
            return new GbjlReportMemberMonthlyDto
            {
                MemberId = m.Id,
                MemberName = m.Name,
                WorkDays = own.Select(r => r.StartTime.Date).Distinct().Count(),
                RecordCount = own.Count,
                TotalSeconds = own.Sum(r => (long)r.TotalSeconds)
            };
        }).ToList());
    }

    /// <summary>
    /// One row per day of Date's month ("yyyy-MM-01"): members with records, records and seconds.
    /// </summary>
    public async Task<ListResultDto<GbjlReportMonthlyDto>> GetMonthlyAsync(GbjlReportMonthlyInput input)
    {
        // A malformed Date throws FormatException; the parsed value is midnight of the named day.
        var month = DateTime.ParseExact(input.Date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        // Every record of the month is loaded here, with no member filter, and split by day in
        // memory below.
        var records = await _dbContext.DailyRecords
            .Where(r => r.StartTime >= month && r.StartTime < month.AddMonths(1))
            .ToListAsync();
        // One row per day index: a 30-day month gives i = 0..29, so days run from month+0 to
        // month+29. Days without records are included and report zero.
        return new(Enumerable.Range(0, DateTime.DaysInMonth(month.Year, month.Month)).Select(i =>
        {
            var day = month.AddDays(i);
            // Compares the record's date part with the midnight day, so a record at 23:59 counts
            // toward that day.
            var own = records.Where(r => r.StartTime.Date == day).ToList();
            return new GbjlReportMonthlyDto
            {
                Date = day,
                MemberCount = own.Select(r => r.MemberId).Distinct().Count(),
                RecordCount = own.Count,
                TotalSeconds = own.Sum(r => (long)r.TotalSeconds)
            };
        }).ToList());
    }

    /// <summary>
    /// Applies WhereFields, then the point assignment filter. HasPoint keeps members with at least
    /// one GbjlPointMember row, NoPoint keeps those with none, and any other value adds no
    /// condition. The name ordering fixes the row order of both member reports.
    /// </summary>
    private IQueryable<GbjlMember> FilterMembers(GbjlReportMemberFilterDto input)
    {
        var query = _dbContext.Members.WhereFields(input.ProjectId, input.SectionId, input.DepartmentId, input.JobId, input.Name);
        if (input.PointType == GbjlReportPointTypeFilter.HasPoint)
        {
            query = query.Where(x => _dbContext.PointMembers.Any(p => p.MemberId == x.Id));
        }
        else if (input.PointType == GbjlReportPointTypeFilter.NoPoint)
        {
            query = query.Where(x => !_dbContext.PointMembers.Any(p => p.MemberId == x.Id));
        }
        return query.OrderBy(x => x.Name);
    }

    /// <summary>
    /// The id list's Contains is translated into the query, so an empty member list yields no
    /// records. from is inclusive and to exclusive, so adjacent windows never share a record.
    /// </summary>
    private Task<List<GbjlDailyRecord>> GetRecordsAsync(List<GbjlMember> members, DateTime from, DateTime to)
    {
        var ids = members.Select(m => m.Id).ToList();
        return _dbContext.DailyRecords
            .Where(r => ids.Contains(r.MemberId) && r.StartTime >= from && r.StartTime < to)
            .ToListAsync();
    }
}
