/*
 * Section DTOs: each section belongs to one project and has an optional message-center group id;
 * the list filters by project and name.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlSectionDto : EntityDto<Guid>
{
    public Guid ProjectId { get; set; }
    public string ProjectName { get; set; }
    public string Name { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string Description { get; set; }
}

public class CreateGbjlSectionDto
{
    /// <summary>
    /// Not nullable, so an omitted ProjectId binds as Guid.Empty.
    /// </summary>
    public Guid ProjectId { get; set; }
    public string Name { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string Description { get; set; }
}

/// <summary>
/// ProjectName comes back from the read-only field of the edit form; the project is not changed.
/// </summary>
public class UpdateGbjlSectionDto
{
    public string ProjectName { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Overwritten on update, so leaving it out clears the group.
    /// </summary>
    public Guid? MessageCenterGroupId { get; set; }
    public string Description { get; set; }
}

public class GbjlSectionFilterDto
{
    public Guid? ProjectId { get; set; }
    public string Name { get; set; }
}
