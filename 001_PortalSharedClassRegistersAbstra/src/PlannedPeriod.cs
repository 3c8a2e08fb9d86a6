/*
 * Bundles the timetable data of one period into one object: a read-only list per DTO kind plus a
 * time zone string.
 */
using System;
using System.Collections.Generic;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

public class PlannedPeriod
{
  /// <summary>
  /// Every list starts as an empty array, so a fresh instance can be enumerated without null
  /// checks; only TimeZone starts null.
  /// </summary>
  public IReadOnlyList<Class> Classes { get; set; } = Array.Empty<Class>();

  public IReadOnlyList<Course> Courses { get; set; } = Array.Empty<Course>();

  public IReadOnlyList<Holiday> Holidays { get; set; } = Array.Empty<Holiday>();

  public IReadOnlyList<Lesson> Lessons { get; set; } = Array.Empty<Lesson>();

  public IReadOnlyList<Room> Rooms { get; set; } = Array.Empty<Room>();

  public IReadOnlyList<Substitution> Substitutions { get; set; } =
    Array.Empty<Substitution>();

  public IReadOnlyList<Teacher> Teachers { get; set; } = Array.Empty<Teacher>();

  public string TimeZone { get; set; }

  public IReadOnlyList<TimeTableSlot> TimeTable { get; set; } =
    Array.Empty<TimeTableSlot>();

  public IReadOnlyList<Supervision> Supervisions { get; set; } =
    Array.Empty<Supervision>();

  public IReadOnlyList<Event> Events { get; set; } = Array.Empty<Event>();
}
