/*
 * Exposes get, list, create and update for departments. Each call goes to the shared
 * GbjlAppService helpers with the matching department DTO type, and the list returns every
 * department row.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public class GbjlDepartmentAppService : GbjlAppService<GbjlDepartment>, IGbjlDepartmentAppService
{
    public GbjlDepartmentAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlDepartmentDto> GetAsync(Guid id) => GetDtoAsync<GbjlDepartmentDto>(id);

    /// <summary>
    /// Entities goes through with no Where or OrderBy, so rows come back in whatever order the
    /// database returns.
    /// </summary>
    public Task<ListResultDto<GbjlDepartmentDto>> GetAllListAsync() => ListAsync<GbjlDepartmentDto>(Entities);

    public Task<GbjlDepartmentDto> CreateAsync(CreateGbjlDepartmentDto input) => InsertAsync<GbjlDepartmentDto>(input);

    public Task<GbjlDepartmentDto> UpdateAsync(Guid id, UpdateGbjlDepartmentDto input) => UpdateEntityAsync<GbjlDepartmentDto>(id, input);
}
