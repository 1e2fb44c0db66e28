/*
 * Exposes get, list, create and update for roads over the shared GbjlAppService helpers. The list
 * can be narrowed by section and a name substring, and is sorted by OrderNum.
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

public class GbjlRoadAppService : GbjlAppService<GbjlRoad>, IGbjlRoadAppService
{
    public GbjlRoadAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlRoadDto> GetAsync(Guid id) => GetDtoAsync<GbjlRoadDto>(id);

    public Task<ListResultDto<GbjlRoadDto>> GetAllListAsync(GbjlRoadFilterDto input = null)
    {
        var query = Entities;
        // A road's SectionId is nullable, so once this filter is set, roads without a section
        // never match.
        if (input?.SectionId != null)
        {
            query = query.Where(x => x.SectionId == input.SectionId);
        }
        if (!string.IsNullOrEmpty(input?.Name))
        {
            query = query.Where(x => x.Name.Contains(input.Name));
        }
        // Ordering is applied after the filters, ascending by OrderNum; ties have no set order.
        return ListAsync<GbjlRoadDto>(query.OrderBy(x => x.OrderNum));
    }

    public Task<GbjlRoadDto> CreateAsync(CreateGbjlRoadDto input) => InsertAsync<GbjlRoadDto>(input);

    public Task<GbjlRoadDto> UpdateAsync(Guid id, UpdateGbjlRoadDto input) => UpdateEntityAsync<GbjlRoadDto>(id, input);
}
