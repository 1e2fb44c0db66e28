/*
 * Tunnel DTOs: the road is set at creation, and the update input holds only name and description;
 * the service contract exposes create only.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlTunnelDto : EntityDto<Guid>
{
    public Guid RoadId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
}

public class CreateGbjlTunnelDto
{
    public Guid RoadId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
}

public class UpdateGbjlTunnelDto
{
    public string Name { get; set; }
    public string Description { get; set; }
}
