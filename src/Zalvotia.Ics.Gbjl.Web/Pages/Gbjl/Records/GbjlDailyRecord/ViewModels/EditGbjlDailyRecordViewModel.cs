/*
 * Form model for editing a daily record. It has the same fields and display keys as the create
 * model except DailyId, so an edit carries no value for which daily the record belongs to.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.Gbjl.Web.Pages.Gbjl.Records.GbjlDailyRecord.ViewModels;
public class EditGbjlDailyRecordViewModel
{
    /// <summary>
    /// MemberId is a plain Guid, so it falls back to an all-zero Guid when not posted.
    /// </summary>
    [Display(Name = "GbjlDailyRecordMemberId")]
    public Guid MemberId { get; set; }
    
    [Display(Name = "GbjlDailyRecordStartTime")]
    public DateTime StartTime { get; set; }
    [Display(Name = "GbjlDailyRecordStartLng")]
    public float StartLng { get; set; }
    [Display(Name = "GbjlDailyRecordStartLat")]
    public float StartLat { get; set; }
    /// <summary>
    /// The end time may stay empty while the start time must have a value.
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
    /// Unsigned, so a negative duration cannot be bound.
    /// </summary>
    [Display(Name = "GbjlDailyRecordTotalSeconds")]
    public uint TotalSeconds { get; set; }
}
