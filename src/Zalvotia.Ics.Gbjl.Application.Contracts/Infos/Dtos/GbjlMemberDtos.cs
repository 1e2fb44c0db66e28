/*
 * Member DTOs: the read DTO, the create input, an update input that adds Code, and the filter for
 * listing members. The links to project, section, department, job, member type and team are all
 * nullable ids, so a member can exist without any of them.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlMemberDto : EntityDto<Guid>
{
    public string Name { get; set; }
    public string Code { get; set; }
    public string PhoneNumber { get; set; }
    public string Password { get; set; }
    public string HeadImg { get; set; }
    public Guid? ProjectId { get; set; }
    public Guid? SectionId { get; set; }
    public string ProjectName { get; set; }
    public Guid? DepartmentId { get; set; }
    public Guid? JobId { get; set; }
    public string Description { get; set; }
    public Guid? MemberTypeId { get; set; }
    public Guid? TeamId { get; set; }
}

public class CreateGbjlMemberDto
{
    public string Name { get; set; }
    public string PhoneNumber { get; set; }
    public string Password { get; set; }
    public string HeadImg { get; set; }
    public Guid? ProjectId { get; set; }
    public Guid? SectionId { get; set; }
    public string ProjectName { get; set; }
    public Guid? DepartmentId { get; set; }
    public Guid? JobId { get; set; }
    public string Description { get; set; }
    public Guid? MemberTypeId { get; set; }
    public Guid? TeamId { get; set; }
}

/// <summary>
/// Code appears only on the update input, so a create request cannot set it through this mapping.
/// </summary>
public class UpdateGbjlMemberDto : CreateGbjlMemberDto
{
    public string Code { get; set; }
}

/// <summary>
/// Every field is nullable, so a filter can name any subset of them.
/// </summary>
public class GbjlMemberFilterDto
{
    public Guid? ProjectId { get; set; }
    public Guid? SectionId { get; set; }
    public Guid? DepartmentId { get; set; }
    public Guid? JobId { get; set; }
    public string Name { get; set; }
}
