using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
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
        var query = Entities;
        if (input?.ProjectId != null)
        {
            query = query.Where(x => x.Member!.ProjectId == input.ProjectId);
        }
        if (input?.SectionId != null)
        {
            query = query.Where(x => x.Member!.SectionId == input.SectionId);
        }
        if (input?.DepartmentId != null)
        {
            query = query.Where(x => x.Member!.DepartmentId == input.DepartmentId);
        }
        if (input?.JobId != null)
        {
            query = query.Where(x => x.Member!.JobId == input.JobId);
        }
        if (input?.MemberId != null)
        {
            query = query.Where(x => x.MemberId == input.MemberId);
        }
        return ListAsync<GbjlMessageRecordDto>(query.OrderByDescending(x => x.SendTime));
    }
}
