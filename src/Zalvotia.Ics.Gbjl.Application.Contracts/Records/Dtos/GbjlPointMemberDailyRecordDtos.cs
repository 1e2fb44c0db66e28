using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Records.Dtos;

public class GbjlPointMemberDailyRecordDto : EntityDto<Guid>
{
    public Guid PointId { get; set; }
    public string PointName { get; set; }
    public Guid MemberId { get; set; }
    public string MemberName { get; set; }
    public string ProjectName { get; set; }
    public string SectionName { get; set; }
    public DateTime RecordTime { get; set; }
    public DateTime? EndTime { get; set; }
}

/// <summary>
/// Dates are whole days on RecordTime; project and section are reached through point, road and
/// section.
/// </summary>
public class GbjlPointMemberDailyRecordFilterDto
{
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public Guid? ProjectId { get; set; }
    public Guid? SectionId { get; set; }
    public Guid? PointId { get; set; }
}
