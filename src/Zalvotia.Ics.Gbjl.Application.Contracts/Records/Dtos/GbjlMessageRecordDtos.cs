using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Records.Dtos;

public class GbjlMessageRecordDto : EntityDto<Guid>
{
    public Guid MemberId { get; set; }
    public string MemberName { get; set; }
    public DateTime SendTime { get; set; }
    public string Content { get; set; }
}

/// <summary>
/// Every field filters on the member who sent the message.
/// </summary>
public class GbjlMessageRecordFilterDto
{
    public Guid? ProjectId { get; set; }
    public Guid? SectionId { get; set; }
    public Guid? DepartmentId { get; set; }
    public Guid? JobId { get; set; }
    public Guid? MemberId { get; set; }
}
