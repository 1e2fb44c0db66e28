/*
 * Exposes get, list, create and update for jobs. Each call goes to the shared GbjlAppService
 * helpers with GbjlJobDto as the result type.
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

public class GbjlJobAppService : GbjlAppService<GbjlJob>, IGbjlJobAppService
{
    public GbjlJobAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlJobDto> GetAsync(Guid id) => GetDtoAsync<GbjlJobDto>(id);

    /// <summary>
    /// No filter and no ordering: every job row is listed.
    /// </summary>
    public Task<ListResultDto<GbjlJobDto>> GetAllListAsync() => ListAsync<GbjlJobDto>(Entities);

    public Task<GbjlJobDto> CreateAsync(CreateGbjlJobDto input) => InsertAsync<GbjlJobDto>(input);

    public Task<GbjlJobDto> UpdateAsync(Guid id, UpdateGbjlJobDto input) => UpdateEntityAsync<GbjlJobDto>(id, input);
}
