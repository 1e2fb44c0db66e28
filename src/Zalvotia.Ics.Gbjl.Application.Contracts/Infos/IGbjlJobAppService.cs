/*
 * Job service contract with the same four operations as departments; the list takes no filter.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlJobAppService : IApplicationService
{
    Task<GbjlJobDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlJobDto>> GetAllListAsync();
    Task<GbjlJobDto> CreateAsync(CreateGbjlJobDto input);
    Task<GbjlJobDto> UpdateAsync(Guid id, UpdateGbjlJobDto input);
}
