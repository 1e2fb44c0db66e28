/*
 * Exposes get, list, create and update for projects. Each call goes to the shared GbjlAppService
 * helpers with GbjlProjectDto as the result type.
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

public class GbjlProjectAppService : GbjlAppService<GbjlProject>, IGbjlProjectAppService
{
    public GbjlProjectAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlProjectDto> GetAsync(Guid id) => GetDtoAsync<GbjlProjectDto>(id);

    /// <summary>
    /// Unfiltered and unordered: every project row is listed.
    /// </summary>
    public Task<ListResultDto<GbjlProjectDto>> GetAllListAsync() => ListAsync<GbjlProjectDto>(Entities);

    public Task<GbjlProjectDto> CreateAsync(CreateGbjlProjectDto input) => InsertAsync<GbjlProjectDto>(input);

    public Task<GbjlProjectDto> UpdateAsync(Guid id, UpdateGbjlProjectDto input) => UpdateEntityAsync<GbjlProjectDto>(id, input);
}
