/*
 * Department service contract: get by id, list all with no filter, create, and update by id, each
 * returning the department DTO.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlDepartmentAppService : IApplicationService
{
    Task<GbjlDepartmentDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlDepartmentDto>> GetAllListAsync();
    Task<GbjlDepartmentDto> CreateAsync(CreateGbjlDepartmentDto input);
    Task<GbjlDepartmentDto> UpdateAsync(Guid id, UpdateGbjlDepartmentDto input);
}
