/*
 * Exposes get, list, create and update for sections over the shared GbjlAppService helpers. The
 * list can be narrowed by owning project and by a name substring; when both are set, both must
 * match.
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

public class GbjlSectionAppService : GbjlAppService<GbjlSection>, IGbjlSectionAppService
{
    public GbjlSectionAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlSectionDto> GetAsync(Guid id) => GetDtoAsync<GbjlSectionDto>(id);

    public Task<ListResultDto<GbjlSectionDto>> GetAllListAsync(GbjlSectionFilterDto input = null)
    {
        var query = Entities;
        // A null input or a null ProjectId leaves sections of every project in the list.
        if (input?.ProjectId != null)
        {
            query = query.Where(x => x.ProjectId == input.ProjectId);
        }
        if (!string.IsNullOrEmpty(input?.Name))
        {
            // Name matches as a substring, so a filter of "North" keeps any section whose name
            // contains it anywhere.
            query = query.Where(x => x.Name.Contains(input.Name));
        }
        return ListAsync<GbjlSectionDto>(query);
    }

    public Task<GbjlSectionDto> CreateAsync(CreateGbjlSectionDto input) => InsertAsync<GbjlSectionDto>(input);

    public Task<GbjlSectionDto> UpdateAsync(Guid id, UpdateGbjlSectionDto input) => UpdateEntityAsync<GbjlSectionDto>(id, input);
}
