/*
 * Road service contract: get, list with an optional section and name filter, create, and update by
 * id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlRoadAppService : IApplicationService
{
    Task<GbjlRoadDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlRoadDto>> GetAllListAsync(GbjlRoadFilterDto input = null);
    Task<GbjlRoadDto> CreateAsync(CreateGbjlRoadDto input);
    Task<GbjlRoadDto> UpdateAsync(Guid id, UpdateGbjlRoadDto input);
}
