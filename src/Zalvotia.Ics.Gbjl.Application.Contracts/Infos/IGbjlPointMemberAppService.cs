/*
 * Point-member service contract: get, list with an optional filter defaulting to null, create a
 * link, and update one by id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlPointMemberAppService : IApplicationService
{
    Task<GbjlPointMemberDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlPointMemberDto>> GetAllListAsync(GbjlPointMemberFilterDto input = null);
    Task<GbjlPointMemberDto> CreateAsync(CreateGbjlPointMemberDto input);
    Task<GbjlPointMemberDto> UpdateAsync(Guid id, UpdateGbjlPointMemberDto input);
}
