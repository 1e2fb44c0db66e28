/*
 * Section service contract: get, list with an optional project and name filter defaulting to null,
 * create, and update by id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlSectionAppService : IApplicationService
{
    Task<GbjlSectionDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlSectionDto>> GetAllListAsync(GbjlSectionFilterDto input = null);
    Task<GbjlSectionDto> CreateAsync(CreateGbjlSectionDto input);
    Task<GbjlSectionDto> UpdateAsync(Guid id, UpdateGbjlSectionDto input);
}
