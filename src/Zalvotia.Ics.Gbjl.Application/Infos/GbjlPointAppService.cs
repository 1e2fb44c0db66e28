/*
 * Exposes get, list, create and update for points. Each call goes to the shared GbjlAppService
 * helpers with GbjlPointDto as the result type.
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

public class GbjlPointAppService : GbjlAppService<GbjlPoint>, IGbjlPointAppService
{
    public GbjlPointAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlPointDto> GetAsync(Guid id) => GetDtoAsync<GbjlPointDto>(id);

    /// <summary>
    /// No filter and no ordering, so every point row is returned.
    /// </summary>
    public Task<ListResultDto<GbjlPointDto>> GetAllListAsync() => ListAsync<GbjlPointDto>(Entities);

    public Task<GbjlPointDto> CreateAsync(CreateGbjlPointDto input) => InsertAsync<GbjlPointDto>(input);

    public Task<GbjlPointDto> UpdateAsync(Guid id, UpdateGbjlPointDto input) => UpdateEntityAsync<GbjlPointDto>(id, input);
}
