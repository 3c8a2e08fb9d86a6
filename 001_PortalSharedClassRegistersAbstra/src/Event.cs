/*
 * Data holder for one timetable event aimed at a teacher, class or room, spanning two dates and
 * two integer time slots.
 */
using System;
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Target} {TargetName} {StartDate} {Description}")]
public class Event
{
  /// <summary>
  /// Unset, this is EventTarget.Unknown, the enum's zero value.
  /// </summary>
  public EventTarget Target { get; set; }

  public string TargetName { get; set; }

  public string Description { get; set; }

  public DateTime StartDate { get; set; }

  public DateTime EndDate { get; set; }

  public int StartTimeSlot { get; set; }

  public int EndTimeSlot { get; set; }
}
