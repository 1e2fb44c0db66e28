using System;
using Zalvotia.Ics.Gbjl.Infos;

namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlDailyRecord : GbjlEntity
{
    public Guid MemberId { get; set; }
    public GbjlMember? Member { get; set; }
    public Guid DailyId { get; set; }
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
/// Written by the field devices when a member leaves a point's fence.
/// </summary>
public class GbjlFenceAlarmRecord : GbjlEntity
{
    public Guid MemberId { get; set; }
    public GbjlMember? Member { get; set; }
    public Guid PointId { get; set; }
    public GbjlPoint? Point { get; set; }
    public DateTime AlarmTime { get; set; }
    public double Lng { get; set; }
    public double Lat { get; set; }
}

/// <summary>
/// Written by the field devices when a member sends a message.
/// </summary>
public class GbjlMessageRecord : GbjlEntity
{
    public Guid MemberId { get; set; }
    public GbjlMember? Member { get; set; }
    public DateTime SendTime { get; set; }
    public string? Content { get; set; }
}

/// <summary>
/// Written by the field devices while a member is on duty at a point.
/// </summary>
public class GbjlPointMemberDailyRecord : GbjlEntity
{
    public Guid PointId { get; set; }
    public GbjlPoint? Point { get; set; }
    public Guid MemberId { get; set; }
    public GbjlMember? Member { get; set; }
    public DateTime RecordTime { get; set; }
    public DateTime? EndTime { get; set; }
}
