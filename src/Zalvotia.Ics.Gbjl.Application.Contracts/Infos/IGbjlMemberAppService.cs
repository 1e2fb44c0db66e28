/*
 * Member service contract: get, filtered list, create, and update by id; the list filter is
 * optional and defaults to null.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlMemberAppService : IApplicationService
{
    Task<GbjlMemberDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlMemberDto>> GetAllListAsync(GbjlMemberFilterDto input = null);
    Task<GbjlMemberDto> CreateAsync(CreateGbjlMemberDto input);
    Task<GbjlMemberDto> UpdateAsync(Guid id, UpdateGbjlMemberDto input);
}
