/*
 * Section-user service contract: get, list with an optional user and section filter, create a
 * link, and update one by id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlSectionUserAppService : IApplicationService
{
    Task<GbjlSectionUserDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlSectionUserDto>> GetAllListAsync(GbjlSectionUserFilterDto input = null);
    Task<GbjlSectionUserDto> CreateAsync(CreateGbjlSectionUserDto input);
    Task<GbjlSectionUserDto> UpdateAsync(Guid id, UpdateGbjlSectionUserDto input);
}
