/*
 * Daily record DTOs: a record ties a member to a daily id and holds the start time and position,
 * an optional end time, the finish position, a finished flag and total seconds.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Records.Dtos;

public class GbjlDailyRecordDto : EntityDto<Guid>
{
    public Guid MemberId { get; set; }
    public string MemberName { get; set; }
    public Guid DailyId { get; set; }
    public DateTime StartTime { get; set; }
    /// <summary>
    /// Coordinates here are float, while the point and fence alarm DTOs use double.
    /// </summary>
    public float StartLng { get; set; }
    public float StartLat { get; set; }
    public DateTime? EndTime { get; set; }
    public float FinishedLng { get; set; }
    public float FinishedLat { get; set; }
    public bool IsFinished { get; set; }
    /// <summary>
    /// Unsigned, so it cannot hold a negative duration; the report DTOs carry seconds as long.
    /// </summary>
    public uint TotalSeconds { get; set; }
}

/// <summary>
/// Extends the update input with DailyId, so DailyId can be set at creation but never changed by an
/// update.
/// </summary>
public class CreateGbjlDailyRecordDto : UpdateGbjlDailyRecordDto
{
    public Guid DailyId { get; set; }
}

public class UpdateGbjlDailyRecordDto
{
    public Guid MemberId { get; set; }
    public DateTime StartTime { get; set; }
    public float StartLng { get; set; }
    public float StartLat { get; set; }
    public DateTime? EndTime { get; set; }
    public float FinishedLng { get; set; }
    public float FinishedLat { get; set; }
    public bool IsFinished { get; set; }
    public uint TotalSeconds { get; set; }
}

/// <summary>
/// StartDate and EndDate are whole days on StartTime; the other fields are the member's.
/// </summary>
public class GbjlDailyRecordFilterDto
{
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public Guid? ProjectId { get; set; }
    public Guid? SectionId { get; set; }
    public Guid? DepartmentId { get; set; }
    public Guid? JobId { get; set; }
    public string Name { get; set; }
}
