/*
 * Project service contract: get by id, an unfiltered list, create, and update by id, each
 * returning the project DTO.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlProjectAppService : IApplicationService
{
    Task<GbjlProjectDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlProjectDto>> GetAllListAsync();
    Task<GbjlProjectDto> CreateAsync(CreateGbjlProjectDto input);
    Task<GbjlProjectDto> UpdateAsync(Guid id, UpdateGbjlProjectDto input);
}
