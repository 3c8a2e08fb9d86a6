/*
 * Bit-flag set of substitution reasons; each nonzero member is a distinct power of two, so values
 * combine with | and are tested with HasFlag.
 */
using System;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[Flags]
public enum SubstitutionMotive
{
  /// <summary>
  /// Zero sets no bit, so HasFlag(Unknown) is true for every value.
  /// </summary>
  Unknown = 0x0000,
  Cancellation = 0x0001,
  Supervision = 0x0002,
  ShiftedFrom = 0x0004,
  Release = 0x0008,
  ShiftedTo = 0x0010,
  StandIn = 0x0020,
  RoomExchange = 0x0040,
  NoLesson = 0x0080,
  Exam = 0x0100,
  WorkplaceChange = 0x0200,
  OtherEvents = 0x0400,
  Meeting = 0x0800,
  Holiday = 0x1000,
  Sickness = 0x2000,
  ExcursionsProjectsCompetitions = 0x4000,
  Absence = 0x8000,
  School = 0x10000,
  Studies = 0x20000,
  Courses = 0x40000,
  Training = 0x80000,
  Home = 0x100000,
  Reserve = 0x200000,
}
