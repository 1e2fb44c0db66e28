/*
 * Exposes get, list, create and update for teams over the shared GbjlAppService helpers. Create
 * and update share one input DTO, and the list can be narrowed by a name substring.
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

public class GbjlTeamAppService : GbjlAppService<GbjlTeam>, IGbjlTeamAppService
{
    public GbjlTeamAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlTeamDto> GetAsync(Guid id) => GetDtoAsync<GbjlTeamDto>(id);

    public Task<ListResultDto<GbjlTeamDto>> GetAllListAsync(GbjlTeamFilterDto input = null)
    {
        var query = Entities;
        // An empty or missing Name lists every team. The lambda runs only after this check has
        // shown input to be non-null.
        if (!string.IsNullOrEmpty(input?.Name))
        {
            query = query.Where(x => x.Name.Contains(input.Name));
        }
        return ListAsync<GbjlTeamDto>(query);
    }

    public Task<GbjlTeamDto> CreateAsync(CreateUpdateGbjlTeamDto input) => InsertAsync<GbjlTeamDto>(input);

    public Task<GbjlTeamDto> UpdateAsync(Guid id, CreateUpdateGbjlTeamDto input) => UpdateEntityAsync<GbjlTeamDto>(id, input);
}
