/*
 * Member type service contract; create and update take the same input type, and the list filter by
 * name is optional, defaulting to null.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlMemberTypeAppService : IApplicationService
{
    Task<GbjlMemberTypeDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlMemberTypeDto>> GetAllListAsync(GbjlMemberTypeFilterDto input = null);
    Task<GbjlMemberTypeDto> CreateAsync(CreateUpdateGbjlMemberTypeDto input);
    Task<GbjlMemberTypeDto> UpdateAsync(Guid id, CreateUpdateGbjlMemberTypeDto input);
}
