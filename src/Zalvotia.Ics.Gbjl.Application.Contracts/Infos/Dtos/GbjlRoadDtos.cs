/*
 * Road DTOs: a road has an optional section, a name, an order number, a color, a description and
 * two free-text fields. The read DTO nests the section as SectionInfo, and the filter narrows by
 * section and name.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlRoadDto : EntityDto<Guid>
{
    public Guid? SectionId { get; set; }
    /// <summary>
    /// Filled through an explicit ForMember from the road's Section, since the names differ.
    /// </summary>
    public GbjlSectionDto SectionInfo { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
    public string Color { get; set; }
    public string Description { get; set; }
    public string Data { get; set; }
    public string Data2 { get; set; }
}

public class CreateGbjlRoadDto
{
    /// <summary>
    /// Optional, and absent from the update input, so a road created without a section stays
    /// without one.
    /// </summary>
    public Guid? SectionId { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
    public string Color { get; set; }
    public string Description { get; set; }
    public string Data { get; set; }
    public string Data2 { get; set; }
}

/// <summary>
/// SectionName comes back from the read-only field of the edit form; the section is not changed.
/// </summary>
public class UpdateGbjlRoadDto
{
    public string SectionName { get; set; }
    public string Name { get; set; }
    public int OrderNum { get; set; }
    public string Color { get; set; }
    public string Description { get; set; }
    public string Data { get; set; }
    public string Data2 { get; set; }
}

public class GbjlRoadFilterDto
{
    public Guid? SectionId { get; set; }
    public string Name { get; set; }
}
