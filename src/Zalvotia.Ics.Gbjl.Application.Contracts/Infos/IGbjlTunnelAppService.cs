/*
 * Tunnel service contract with one operation: create a tunnel and return its DTO.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Infos.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos;

public interface IGbjlTunnelAppService : IApplicationService
{
    Task<GbjlTunnelDto> CreateAsync(CreateGbjlTunnelDto input);
}
