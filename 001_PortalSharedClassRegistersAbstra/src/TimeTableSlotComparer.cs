/*
 * Orders timetable slots by weekday, then start time, then end time, placing null before any slot.
 */
using System.Collections.Generic;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

public class TimeTableSlotComparer : IComparer<TimeTableSlot>
{
  public static readonly IComparer<TimeTableSlot> Default =
    new TimeTableSlotComparer();

  /// <summary>
  /// DayOfWeek compares numerically, so Sunday (0) precedes Monday (1); two Monday slots both
  /// starting 08:00 and ending 08:45 and 09:30 sort by end, and Period, Name and Id are never
  /// compared.
  /// </summary>
  public int Compare(TimeTableSlot x, TimeTableSlot y)
  {
    if (ReferenceEquals(x, y))
    {
      return 0;
    }

    if (x is null)
    {
      return -1;
    }

    if (y is null)
    {
      return 1;
    }

    int dayComparison = x.Day.CompareTo(y.Day);
    if (dayComparison != 0)
    {
      return dayComparison;
    }

    int startComparison = x.Start.CompareTo(y.Start);
    if (startComparison != 0)
    {
      return startComparison;
    }

    return x.End.CompareTo(y.End);
  }
}
