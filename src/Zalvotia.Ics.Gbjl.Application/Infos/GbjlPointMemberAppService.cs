/*
 * Exposes get, list, create and update for point–member assignment rows over the shared
 * GbjlAppService helpers. The list can be narrowed by point, member type, member id and a
 * substring of the member's name, and all set filters must hold together.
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

public class GbjlPointMemberAppService : GbjlAppService<GbjlPointMember>, IGbjlPointMemberAppService
{
    public GbjlPointMemberAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlPointMemberDto> GetAsync(Guid id) => GetDtoAsync<GbjlPointMemberDto>(id);

    public Task<ListResultDto<GbjlPointMemberDto>> GetAllListAsync(GbjlPointMemberFilterDto input = null)
    {
        var query = Entities;
        // Each filter applies only when it is set; a null input leaves all four off and lists
        // every assignment.
        if (input?.PointId != null)
        {
            query = query.Where(x => x.PointId == input.PointId);
        }
        if (input?.MemberType != null)
        {
            query = query.Where(x => x.MemberType == input.MemberType);
        }
        if (input?.MemberId != null)
        {
            query = query.Where(x => x.MemberId == input.MemberId);
        }
        if (!string.IsNullOrEmpty(input?.MemberName))
        {
            // Reaches through the Member navigation, so the name match runs on the joined member
            // row. The ! only silences the nullable warning inside the query expression.
            query = query.Where(x => x.Member!.Name.Contains(input.MemberName));
        }
        return ListAsync<GbjlPointMemberDto>(query);
    }

    public Task<GbjlPointMemberDto> CreateAsync(CreateGbjlPointMemberDto input) => InsertAsync<GbjlPointMemberDto>(input);

    public Task<GbjlPointMemberDto> UpdateAsync(Guid id, UpdateGbjlPointMemberDto input) => UpdateEntityAsync<GbjlPointMemberDto>(id, input);
}
