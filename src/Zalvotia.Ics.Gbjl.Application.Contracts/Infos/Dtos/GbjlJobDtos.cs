/*
 * Job DTOs, shaped like the department ones: a name and a description, with the Id only on the
 * read DTO.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlJobDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string Description { get; set; }
}

public class CreateGbjlJobDto
{
    public string Name { get; set; }
    public string Description { get; set; }
}

public class UpdateGbjlJobDto
{
    public string Name { get; set; }
    public string Description { get; set; }
}
