/*
 * Lists message records newest first. It keeps those whose member matches the project, section,
 * department and job filters, optionally narrowed to one MemberId.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Infos;
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlMessageRecordAppService : GbjlAppService<GbjlMessageRecord>, IGbjlMessageRecordAppService
{
    public GbjlMessageRecordAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<ListResultDto<GbjlMessageRecordDto>> GetAllListAsync(GbjlMessageRecordFilterDto input = null)
    {
        // Name is passed as null, so message lists can't be narrowed by member name.
        var members = DbContext.Members.WhereFields(input?.ProjectId, input?.SectionId, input?.DepartmentId, input?.JobId, null);
        var query = Entities.Where(x => members.Any(m => m.Id == x.MemberId));
        // MemberId is applied on top of the member filter, so a MemberId outside the chosen
        // project or section gives no rows.
        if (input?.MemberId != null)
        {
            query = query.Where(x => x.MemberId == input.MemberId);
        }
        return ListAsync<GbjlMessageRecordDto>(query.OrderByDescending(x => x.SendTime));
    }
}
