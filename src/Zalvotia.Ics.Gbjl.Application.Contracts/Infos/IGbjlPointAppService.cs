/*
 * Point service contract: get by id, an unfiltered list of every point, create, and update by id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlPointAppService : IApplicationService
{
    Task<GbjlPointDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlPointDto>> GetAllListAsync();
    Task<GbjlPointDto> CreateAsync(CreateGbjlPointDto input);
    Task<GbjlPointDto> UpdateAsync(Guid id, UpdateGbjlPointDto input);
}
