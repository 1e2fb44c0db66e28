using System;
using Zalvotia.Ics.Gbjl.Enums;

namespace Zalvotia.Ics.Gbjl.Reports.Dtos;

/// <summary>
/// Which members a member report lists; each field is applied only when it is set.
/// </summary>
public class GbjlReportMemberFilterDto
{
    public Guid? ProjectId { get; set; }
    public Guid? SectionId { get; set; }
    public Guid? DepartmentId { get; set; }
    public Guid? JobId { get; set; }
    public string Name { get; set; }
    public GbjlReportPointTypeFilter PointType { get; set; }
}

public class GbjlReportMemberDailyInput : GbjlReportMemberFilterDto
{
    public DateTime Date { get; set; }
}

/// <summary>
/// The month is Monthly ("yyyy-MM-01") when it is set, else the month of Date.
/// </summary>
public class GbjlReportMemberMonthlyInput : GbjlReportMemberFilterDto
{
    public string Monthly { get; set; }
    public DateTime Date { get; set; }
}

public class GbjlReportMonthlyInput
{
    public string Date { get; set; }
}

public class GbjlReportMemberDailyDto
{
    public Guid MemberId { get; set; }
    public string MemberName { get; set; }
    public int RecordCount { get; set; }
    public DateTime? FirstStartTime { get; set; }
    public DateTime? LastEndTime { get; set; }
    public long TotalSeconds { get; set; }
}

public class GbjlReportMemberMonthlyDto
{
    public Guid MemberId { get; set; }
    public string MemberName { get; set; }
    public int WorkDays { get; set; }
    public int RecordCount { get; set; }
    public long TotalSeconds { get; set; }
}

public class GbjlReportMonthlyDto
{
    public DateTime Date { get; set; }
    public int MemberCount { get; set; }
    public int RecordCount { get; set; }
    public long TotalSeconds { get; set; }
}
