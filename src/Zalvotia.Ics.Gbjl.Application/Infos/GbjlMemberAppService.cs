/*
 * Exposes get, list, create and update for members over the shared GbjlAppService helpers. The
 * list narrows members through WhereFields, the same filter that the daily record, message record
 * and report services apply.
 */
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
        // With no input every argument is null, so WhereFields adds no condition and all members
        // are listed.
        var query = Entities.WhereFields(input?.ProjectId, input?.SectionId, input?.DepartmentId, input?.JobId, input?.Name);
        return ListAsync<GbjlMemberDto>(query);
    }

    public Task<GbjlMemberDto> CreateAsync(CreateGbjlMemberDto input) => InsertAsync<GbjlMemberDto>(input);

    public Task<GbjlMemberDto> UpdateAsync(Guid id, UpdateGbjlMemberDto input) => UpdateEntityAsync<GbjlMemberDto>(id, input);
}
