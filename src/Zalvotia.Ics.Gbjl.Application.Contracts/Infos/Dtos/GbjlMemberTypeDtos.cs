/*
 * Member type DTOs; one input serves both create and update, so an update overwrites every field,
 * and an OrderNum left out binds as 0.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlMemberTypeDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string ShortName { get; set; }
    public int OrderNum { get; set; }
    public string Description { get; set; }
}

public class CreateUpdateGbjlMemberTypeDto
{
    public string Name { get; set; }
    public string ShortName { get; set; }
    public int OrderNum { get; set; }
    public string Description { get; set; }
}

public class GbjlMemberTypeFilterDto
{
    public string Name { get; set; }
}
