/*
 * Project DTOs with the same three fields on every shape; because an update overwrites all of
 * them, an update without MessageCenterGroupId clears it.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlProjectDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string Description { get; set; }
}

public class CreateGbjlProjectDto
{
    public string Name { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string Description { get; set; }
}

public class UpdateGbjlProjectDto
{
    public string Name { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string Description { get; set; }
}
