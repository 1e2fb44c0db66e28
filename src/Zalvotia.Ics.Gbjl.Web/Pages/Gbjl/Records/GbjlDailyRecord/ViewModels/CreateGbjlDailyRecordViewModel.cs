/*
 * Form model for creating a daily record. It holds the member and daily ids, start and finish
 * times and coordinates, a finished flag and a total duration in seconds. Each field carries a
 * display name key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlDailyRecord.ViewModels;
public class CreateGbjlDailyRecordViewModel
{
    [Display(Name = "GbjlDailyRecordMemberId")]
    public Guid MemberId { get; set; }
    [Display(Name = "GbjlDailyRecordDailyId")]
    public Guid DailyId { get; set; }
    [Display(Name = "GbjlDailyRecordStartTime")]
    public DateTime StartTime { get; set; }
    [Display(Name = "GbjlDailyRecordStartLng")]
    public float StartLng { get; set; }
    [Display(Name = "GbjlDailyRecordStartLat")]
    public float StartLat { get; set; }
    /// <summary>
    /// Nullable, so a record can be created without an end time. StartTime has no such option and
    /// always has a value.
    /// </summary>
    [Display(Name = "GbjlDailyRecordEndTime")]
    public DateTime? EndTime { get; set; }
    [Display(Name = "GbjlDailyRecordFinishedLng")]
    public float FinishedLng { get; set; }
    [Display(Name = "GbjlDailyRecordFinishedLat")]
    public float FinishedLat { get; set; }
    [Display(Name = "GbjlDailyRecordIsFinished")]
    public bool IsFinished { get; set; }
    /// <summary>
    /// An unsigned type, so the duration cannot be negative.
    /// </summary>
    [Display(Name = "GbjlDailyRecordTotalSeconds")]
    public uint TotalSeconds { get; set; }

}
