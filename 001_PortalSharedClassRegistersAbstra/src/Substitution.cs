/*
 * Data holder for one substitution entry on a date and time slot, with lesson and room ids,
 * subject, absent and substitute teacher ids and affected class names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Date} {Motive} {TeacherId} {Subject}")]
public class Substitution
{
  public DateTime Date { get; set; }

  public string Id { get; set; }

  public string LessonId { get; set; }

  /// <summary>
  /// A flags value, so one substitution can carry several motives at once; unset it is Unknown (0).
  /// </summary>
  public SubstitutionMotive Motive { get; set; }

  public string Remark { get; set; }

  public string ReplaceLesson { get; set; }

  public string RoomId { get; set; }

  public string Subject { get; set; }

  public string AbsentTeacherId { get; set; }

  public string TeacherId { get; set; }

  public int TimeSlot { get; set; }

  public IReadOnlyList<string> ClassNames { get; set; } = Array.Empty<string>();
}
