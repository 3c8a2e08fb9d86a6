/*
 * Data holder for a supervision duty at a location, tied to a teacher, weekday, time slot and list
 * of weeks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Location} {Teacher} {Day} {TimeSlot}")]
public class Supervision
{
  public string Location { get; set; }

  public DayOfWeek Day { get; set; }

  public TimeSpan? Duration { get; set; }

  public string Teacher { get; set; }

  public int TimeSlot { get; set; }

  /// <summary>
  /// Unlike the list properties of PlannedPeriod, Weeks has no initializer and starts null.
  /// </summary>
  public List<int> Weeks { get; set; }
}
