/*
 * Team service contract; create and update share one input type, and the list takes an optional
 * name filter.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlTeamAppService : IApplicationService
{
    Task<GbjlTeamDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlTeamDto>> GetAllListAsync(GbjlTeamFilterDto input = null);
    Task<GbjlTeamDto> CreateAsync(CreateUpdateGbjlTeamDto input);
    Task<GbjlTeamDto> UpdateAsync(Guid id, CreateUpdateGbjlTeamDto input);
}
