/*
 * Point-member daily record contract: list only, with an optional date, project, section and point
 * filter.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public interface IGbjlPointMemberDailyRecordAppService : IApplicationService
{
    Task<ListResultDto<GbjlPointMemberDailyRecordDto>> GetAllListAsync(GbjlPointMemberDailyRecordFilterDto input = null);
}
