using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public class GbjlMemberAppService : GbjlAppService<GbjlMember>, IGbjlMemberAppService
{
    public GbjlMemberAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlMemberDto> GetAsync(Guid id) => GetDtoAsync<GbjlMemberDto>(id);

    public Task<ListResultDto<GbjlMemberDto>> GetAllListAsync(GbjlMemberFilterDto input = null)
    {
        var query = Entities;
        if (input?.ProjectId != null)
        {
            query = query.Where(x => x.ProjectId == input.ProjectId);
        }
        if (input?.SectionId != null)
        {
            query = query.Where(x => x.SectionId == input.SectionId);
        }
        if (input?.DepartmentId != null)
        {
            query = query.Where(x => x.DepartmentId == input.DepartmentId);
        }
        if (input?.JobId != null)
        {
            query = query.Where(x => x.JobId == input.JobId);
        }
        if (!string.IsNullOrEmpty(input?.Name))
        {
            query = query.Where(x => x.Name.Contains(input.Name));
        }
        return ListAsync<GbjlMemberDto>(query);
    }

    public Task<GbjlMemberDto> CreateAsync(CreateGbjlMemberDto input) => InsertAsync<GbjlMemberDto>(input);

    public Task<GbjlMemberDto> UpdateAsync(Guid id, UpdateGbjlMemberDto input) => UpdateEntityAsync<GbjlMemberDto>(id, input);
}
