/*
 * Offers only tunnel creation, handing the input to the shared InsertAsync helper and returning
 * the new tunnel as GbjlTunnelDto.
 */
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public class GbjlTunnelAppService : GbjlAppService<GbjlTunnel>, IGbjlTunnelAppService
{
    public GbjlTunnelAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    public Task<GbjlTunnelDto> CreateAsync(CreateGbjlTunnelDto input) => InsertAsync<GbjlTunnelDto>(input);
}
