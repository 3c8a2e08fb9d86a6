/*
 * Data holder for one numbered period on a weekday, with start and end times;
 * TimeTableSlotComparer sorts these.
 */
using System;
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Day} {Name} ({Period}) {Start}")]
public class TimeTableSlot
{
  public DayOfWeek Day { get; set; }

  public DateTime End { get; set; }

  public string Id { get; set; }

  public string Name { get; set; }

  public int Period { get; set; }

  public DateTime Start { get; set; }
}
