namespace Zalvotia.Ics.Gbjl.Localization;

/// <summary>
/// Localization resource of the module; texts are in Localization/Gbjl/en.json. The constants are
/// the keys that pages name with nameof.
/// </summary>
public class GbjlResource
{
    public const string GbjlDailyRecordStartTime = nameof(GbjlDailyRecordStartTime);
    public const string GbjlMemberProject = nameof(GbjlMemberProject);
    public const string GbjlMemberSection = nameof(GbjlMemberSection);
    public const string GbjlMemberDepartment = nameof(GbjlMemberDepartment);
    public const string GbjlMemberJob = nameof(GbjlMemberJob);
    public const string GbjlMemberName = nameof(GbjlMemberName);
    public const string GbjlReportPointTypeFilter = nameof(GbjlReportPointTypeFilter);
    public const string ReportMemberDailyDate = nameof(ReportMemberDailyDate);
}
