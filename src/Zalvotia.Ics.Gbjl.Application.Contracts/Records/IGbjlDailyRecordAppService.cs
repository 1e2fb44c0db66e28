/*
 * Daily record service contract: get, list with an optional filter defaulting to null, create with
 * a DailyId, and update by id.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public interface IGbjlDailyRecordAppService : IApplicationService
{
    Task<GbjlDailyRecordDto> GetAsync(Guid id);
    Task<ListResultDto<GbjlDailyRecordDto>> GetAllListAsync(GbjlDailyRecordFilterDto input = null);
    Task<GbjlDailyRecordDto> CreateAsync(CreateGbjlDailyRecordDto input);
    Task<GbjlDailyRecordDto> UpdateAsync(Guid id, UpdateGbjlDailyRecordDto input);
}
