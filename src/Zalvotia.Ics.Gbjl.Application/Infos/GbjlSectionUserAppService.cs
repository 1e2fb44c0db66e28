/*
 * Exposes get, list, create and update for rows linking a UserId to a section, over the shared
 * GbjlAppService helpers. The list filters by user, by section, or by both to test one pairing.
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

public class GbjlSectionUserAppService : GbjlAppService<GbjlSectionUser>, IGbjlSectionUserAppService
{
    public GbjlSectionUserAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlSectionUserDto> GetAsync(Guid id) => GetDtoAsync<GbjlSectionUserDto>(id);

    public Task<ListResultDto<GbjlSectionUserDto>> GetAllListAsync(GbjlSectionUserFilterDto input = null)
    {
        var query = Entities;
        // Setting only UserId lists every section row for that user; setting only SectionId lists
        // every user of that section.
        if (input?.UserId != null)
        {
            query = query.Where(x => x.UserId == input.UserId);
        }
        if (input?.SectionId != null)
        {
            query = query.Where(x => x.SectionId == input.SectionId);
        }
        // No ordering is applied, so rows come back in database order.
        return ListAsync<GbjlSectionUserDto>(query);
    }

    public Task<GbjlSectionUserDto> CreateAsync(CreateGbjlSectionUserDto input) => InsertAsync<GbjlSectionUserDto>(input);

    public Task<GbjlSectionUserDto> UpdateAsync(Guid id, UpdateGbjlSectionUserDto input) => UpdateEntityAsync<GbjlSectionUserDto>(id, input);
}
