/*
 * Fence alarm DTO: the member, the point, the alarm time and the coordinates; the service contract
 * only lists these records, without a filter.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Gbjl.Records.Dtos;

public class GbjlFenceAlarmRecordDto : EntityDto<Guid>
{
    public Guid MemberId { get; set; }
    public string MemberName { get; set; }
    public Guid PointId { get; set; }
    public string PointName { get; set; }
    public DateTime AlarmTime { get; set; }
    public double Lng { get; set; }
    public double Lat { get; set; }
}
