/*
 * Entity classes for the info side of the model, each keyed by a Guid Id from GbjlEntity, which
 * the record entities also extend. Projects hold sections, sections hold roads, and roads hold
 * tunnels and points; each child keeps its parent's id plus an optional navigation property.
 * GbjlPointMember and GbjlSectionUser are link rows joining points to members and sections to
 * users. Members refer to project, section, department, job, member type and team only by nullable
 * id, with no navigation properties.
 */
using System;
using Zalvotia.Ics.Gbjl.Enums;

namespace Zalvotia.Ics.Gbjl.Infos;

public abstract class GbjlEntity
{
    public Guid Id { get; set; }
}

public class GbjlProject : GbjlEntity
{
    public string Name { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string? Description { get; set; }
}

public class GbjlSection : GbjlEntity
{
    public Guid ProjectId { get; set; }
    public GbjlProject? Project { get; set; }
    public string Name { get; set; }
    public Guid? MessageCenterGroupId { get; set; }
    public string? Description { get; set; }
}

public class GbjlDepartment : GbjlEntity
{
    public string Name { get; set; }
    public string? Description { get; set; }
}

public class GbjlJob : GbjlEntity
{
    public string Name { get; set; }
    public string? Description { get; set; }
}

public class GbjlMemberType : GbjlEntity
{
    public string Name { get; set; }
    public string ShortName { get; set; }
    /// <summary>
    /// The member type list sorts on this ascending.
    /// </summary>
    public int OrderNum { get; set; }
    public string? Description { get; set; }
}

public class GbjlTeam : GbjlEntity
{
    public string Name { get; set; }
    public Guid? MemberId { get; set; }
    public string? Description { get; set; }
}

public class GbjlMember : GbjlEntity
{
    public string Name { get; set; }
    public string? Code { get; set; }
    public string? PhoneNumber { get; set; }
    public string? Password { get; set; }
    public string? HeadImg { get; set; }
    /// <summary>
    /// Plain ids with no navigation; WhereFields matches on ProjectId, SectionId, DepartmentId and
    /// JobId.
    /// </summary>
    public Guid? ProjectId { get; set; }
    public Guid? SectionId { get; set; }
    public string? ProjectName { get; set; }
    public Guid? DepartmentId { get; set; }
    public Guid? JobId { get; set; }
    public string? Description { get; set; }
    public Guid? MemberTypeId { get; set; }
    public Guid? TeamId { get; set; }
}

public class GbjlRoad : GbjlEntity
{
    public Guid? SectionId { get; set; }
    /// <summary>
    /// May be absent because SectionId is nullable; project filters that go through this property
    /// never match roads without a section.
    /// </summary>
    public GbjlSection? Section { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// The road list sorts on this ascending.
    /// </summary>
    public int OrderNum { get; set; }
    public string? Color { get; set; }
    public string? Description { get; set; }
    public string? Data { get; set; }
    public string? Data2 { get; set; }
}

public class GbjlTunnel : GbjlEntity
{
    public Guid RoadId { get; set; }
    public GbjlRoad? Road { get; set; }
    public string Name { get; set; }
    public string? Description { get; set; }
}

public class GbjlPoint : GbjlEntity
{
    public Guid RoadId { get; set; }
    /// <summary>
    /// The point duty record filters reach section and project through this Road.
    /// </summary>
    public GbjlRoad? Road { get; set; }
    public string Name { get; set; }
    public string? Description { get; set; }
    public double K { get; set; }
    public double L { get; set; }
    public double Lat { get; set; }
    public double Lng { get; set; }
    public double Distance { get; set; }
    public GbjlPointState State { get; set; }
    public GbjlPointPositionType PositionType { get; set; }
    public string? PositionValue { get; set; }
}

public class GbjlPointMember : GbjlEntity
{
    public Guid PointId { get; set; }
    public GbjlPoint? Point { get; set; }
    /// <summary>
    /// The point member list can filter on this enum.
    /// </summary>
    public GbjlPointMemberType MemberType { get; set; }
    public Guid MemberId { get; set; }
    public GbjlMember? Member { get; set; }
    public string? Description { get; set; }
}

public class GbjlSectionUser : GbjlEntity
{
    /// <summary>
    /// Has no navigation property and no link to GbjlMember in this model.
    /// </summary>
    public Guid UserId { get; set; }
    public Guid SectionId { get; set; }
    public GbjlSection? Section { get; set; }
}
