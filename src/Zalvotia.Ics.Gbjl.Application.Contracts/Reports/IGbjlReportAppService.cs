/*
 * Three reports: per-member figures for one day, per-member figures for one month, and monthly
 * rows, each with a date and member, record and second totals, chosen by a Date string.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Reports.Dtos;

namespace Zalvotia.Ics.Gbjl.Reports;

/// <summary>
/// Reports computed from the daily records.
/// </summary>
public interface IGbjlReportAppService : IApplicationService
{
    Task<ListResultDto<GbjlReportMemberDailyDto>> GetMemberDailyAsync(GbjlReportMemberDailyInput input);
    Task<ListResultDto<GbjlReportMemberMonthlyDto>> GetMemberMonthlyAsync(GbjlReportMemberMonthlyInput input);
    Task<ListResultDto<GbjlReportMonthlyDto>> GetMonthlyAsync(GbjlReportMonthlyInput input);
}
