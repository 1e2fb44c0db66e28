/*
 * Section-user DTOs link a user id to a section; unlike most update inputs here, this update may
 * change both ids, which moves the link.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public class GbjlSectionUserDto : EntityDto<Guid>
{
    public Guid UserId { get; set; }
    public Guid SectionId { get; set; }
    public string SectionName { get; set; }
}

public class CreateGbjlSectionUserDto
{
    public Guid UserId { get; set; }
    public Guid SectionId { get; set; }
}

public class UpdateGbjlSectionUserDto
{
    public Guid UserId { get; set; }
    public Guid SectionId { get; set; }
}

public class GbjlSectionUserFilterDto
{
    public Guid? UserId { get; set; }
    public Guid? SectionId { get; set; }
}
