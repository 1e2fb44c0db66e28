/*
 * Point-member DTOs link one member to one point as Leader or Member; the point, the member and
 * the type come only from the create input.
 */
using System;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Gbjl.Enums;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlPointMemberDto : EntityDto<Guid>
{
    public Guid PointId { get; set; }
    public string PointName { get; set; }
    public GbjlPointMemberType MemberType { get; set; }
    public Guid MemberId { get; set; }
    public string MemberName { get; set; }
    public string Description { get; set; }
}

public class CreateGbjlPointMemberDto
{
    public Guid PointId { get; set; }
    public GbjlPointMemberType MemberType { get; set; }
    /// <summary>
    /// These ids are not nullable, so omitted ones arrive as Guid.Empty.
    /// </summary>
    public Guid MemberId { get; set; }
    public string Description { get; set; }
}

/// <summary>
/// PointName and MemberName come back from the read-only fields of the edit form; only the
/// description is changed.
/// </summary>
public class UpdateGbjlPointMemberDto
{
    public string PointName { get; set; }
    public string MemberName { get; set; }
    public string Description { get; set; }
}

public class GbjlPointMemberFilterDto
{
    public Guid? PointId { get; set; }
    /// <summary>
    /// Nullable, so an unset filter does not fall back to Leader, the enum's zero value.
    /// </summary>
    public GbjlPointMemberType? MemberType { get; set; }
    public Guid? MemberId { get; set; }
    public string MemberName { get; set; }
}
