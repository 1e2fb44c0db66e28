/*
 * Department DTOs: only the read DTO has an Id, because the base service assigns a new Guid after
 * mapping the create input.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlDepartmentDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string Description { get; set; }
}

public class CreateGbjlDepartmentDto
{
    public string Name { get; set; }
    public string Description { get; set; }
}

public class UpdateGbjlDepartmentDto
{
    public string Name { get; set; }
    public string Description { get; set; }
}
