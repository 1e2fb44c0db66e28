namespace Zalvotia.Ics.Gbjl.Enums;

public enum GbjlPointState
{
    Empty,
    Normal
}

public enum GbjlPointPositionType
{
    K,
    LngLat
}

public enum GbjlPointMemberType
{
    Leader,
    Member
}

/// <summary>
/// Report filter on members with or without a point-member link.
/// </summary>
public enum GbjlReportPointTypeFilter
{
    All,
    HasPoint,
    NoPoint
}
