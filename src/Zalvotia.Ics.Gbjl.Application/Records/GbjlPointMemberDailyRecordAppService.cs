/*
 * Lists point duty records newest first. The list can be bounded by whole days of RecordTime and
 * narrowed by project, section or point. Project and section are reached through the record's
 * point and that point's road.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlPointMemberDailyRecordAppService : GbjlAppService<GbjlPointMemberDailyRecord>, IGbjlPointMemberDailyRecordAppService
{
    public GbjlPointMemberDailyRecordAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    /// <summary>
    /// Dates take whole days of RecordTime; project and section are those of the point's road.
    /// </summary>
    public Task<ListResultDto<GbjlPointMemberDailyRecordDto>> GetAllListAsync(GbjlPointMemberDailyRecordFilterDto input = null)
    {
        var query = Entities;
        if (input?.StartDate != null)
        {
            // StartDate is truncated to midnight and EndDate moves to the next midnight as a
            // strict bound, so both dates cover their whole day.
            query = query.Where(x => x.RecordTime >= input.StartDate.Value.Date);
        }
        if (input?.EndDate != null)
        {
            query = query.Where(x => x.RecordTime < input.EndDate.Value.Date.AddDays(1));
        }
        if (input?.ProjectId != null)
        {
            // Walks point to road to section to reach the project, so a record whose road has no
            // section can't match a project filter.
            query = query.Where(x => x.Point!.Road!.Section!.ProjectId == input.ProjectId);
        }
        if (input?.SectionId != null)
        {
            // Section comes from the point's road, not from the member, so a member's own
            // SectionId plays no part here.
            query = query.Where(x => x.Point!.Road!.SectionId == input.SectionId);
        }
        if (input?.PointId != null)
        {
            query = query.Where(x => x.PointId == input.PointId);
        }
        // Newest RecordTime first, applied after all filters.
        return ListAsync<GbjlPointMemberDailyRecordDto>(query.OrderByDescending(x => x.RecordTime));
    }
}
