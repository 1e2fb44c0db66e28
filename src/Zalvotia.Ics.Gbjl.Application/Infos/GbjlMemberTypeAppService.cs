/*
 * Exposes get, list, create and update for member types over the shared GbjlAppService helpers.
 * Create and update share one input DTO, and the list can be narrowed by a name substring.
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

public class GbjlMemberTypeAppService : GbjlAppService<GbjlMemberType>, IGbjlMemberTypeAppService
{
    public GbjlMemberTypeAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlMemberTypeDto> GetAsync(Guid id) => GetDtoAsync<GbjlMemberTypeDto>(id);

    public Task<ListResultDto<GbjlMemberTypeDto>> GetAllListAsync(GbjlMemberTypeFilterDto input = null)
    {
        var query = Entities;
        // input?.Name is null when input itself is null, so this one check also covers a missing
        // filter object before the lambda reads input.Name.
        if (!string.IsNullOrEmpty(input?.Name))
        {
            query = query.Where(x => x.Name.Contains(input.Name));
        }
        // Sorted by OrderNum ascending; types that share an OrderNum have no set order among
        // themselves.
        return ListAsync<GbjlMemberTypeDto>(query.OrderBy(x => x.OrderNum));
    }

    public Task<GbjlMemberTypeDto> CreateAsync(CreateUpdateGbjlMemberTypeDto input) => InsertAsync<GbjlMemberTypeDto>(input);

    public Task<GbjlMemberTypeDto> UpdateAsync(Guid id, CreateUpdateGbjlMemberTypeDto input) => UpdateEntityAsync<GbjlMemberTypeDto>(id, input);
}
