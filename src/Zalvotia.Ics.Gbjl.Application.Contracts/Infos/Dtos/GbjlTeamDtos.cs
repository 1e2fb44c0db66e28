/*
 * Team DTOs; one input serves create and update, and because MemberId is overwritten too, an
 * update without it clears it.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlTeamDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public Guid? MemberId { get; set; }
    public string Description { get; set; }
}

public class CreateUpdateGbjlTeamDto
{
    public string Name { get; set; }
    public Guid? MemberId { get; set; }
    public string Description { get; set; }
}

public class GbjlTeamFilterDto
{
    public string Name { get; set; }
}
