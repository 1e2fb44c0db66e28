/*
 * Lists fence alarm records through the shared ListAsync helper, newest AlarmTime first, with no
 * filtering.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Guids;
using Zalvotia.Ics.Gbjl.EntityFrameworkCore;
using Zalvotia.Ics.Gbjl.Records.Dtos;

namespace Zalvotia.Ics.Gbjl.Records;

public class GbjlFenceAlarmRecordAppService : GbjlAppService<GbjlFenceAlarmRecord>, IGbjlFenceAlarmRecordAppService
{
    public GbjlFenceAlarmRecordAppService(GbjlDbContext dbContext, IMapper mapper, IGuidGenerator guidGenerator)
        : base(dbContext, mapper, guidGenerator)
    {
    }

    /// <summary>
    /// Every alarm row is returned; there is no paging or date bound here.
    /// </summary>
    public Task<ListResultDto<GbjlFenceAlarmRecordDto>> GetAllListAsync() =>
        ListAsync<GbjlFenceAlarmRecordDto>(Entities.OrderByDescending(x => x.AlarmTime));
}
