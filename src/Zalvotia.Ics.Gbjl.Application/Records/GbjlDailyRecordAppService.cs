/*
 * Exposes get, list, create and update for daily records over the shared GbjlAppService helpers.
 * The list first bounds StartTime by whole days. It then keeps only records whose MemberId belongs
 * to the members selected through WhereFields, and returns them newest first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlDailyRecordAppService : GbjlAppService<GbjlDailyRecord>, IGbjlDailyRecordAppService
{
    public GbjlDailyRecordAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlDailyRecordDto> GetAsync(Guid id) => GetDtoAsync<GbjlDailyRecordDto>(id);

    /// <summary>
    /// StartDate and EndDate take whole days of StartTime; the other filters are the member's.
    /// </summary>
    public Task<ListResultDto<GbjlDailyRecordDto>> GetAllListAsync(GbjlDailyRecordFilterDto input = null)
    {
        var query = Entities;
        if (input?.StartDate != null)
        {
            // StartDate is cut to midnight, so a StartDate at 14:30 still includes records from
            // 00:00 that day.
            query = query.Where(x => x.StartTime >= input.StartDate.Value.Date);
        }
        if (input?.EndDate != null)
        {
            // The end bound becomes the following midnight and is strict, so EndDate covers its
            // whole day; a record at 23:59 on that date is kept.
            query = query.Where(x => x.StartTime < input.EndDate.Value.Date.AddDays(1));
        }
        var members = DbContext.Members.WhereFields(input?.ProjectId, input?.SectionId, input?.DepartmentId, input?.JobId, input?.Name);
        // This runs even with no filter: members is then every member, and any record whose
        // MemberId has no member row is left out.
        query = query.Where(x => members.Any(m => m.Id == x.MemberId));
        return ListAsync<GbjlDailyRecordDto>(query.OrderByDescending(x => x.StartTime));
    }

    public Task<GbjlDailyRecordDto> CreateAsync(CreateGbjlDailyRecordDto input) => InsertAsync<GbjlDailyRecordDto>(input);

    public Task<GbjlDailyRecordDto> UpdateAsync(Guid id, UpdateGbjlDailyRecordDto input) => UpdateEntityAsync<GbjlDailyRecordDto>(id, input);
}
