using System;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

/// <summary>
/// Flags enum, so motives can be combined with bitwise OR; Unknown is zero and means no motive set.
/// </summary>
[Flags]
public enum SubstitutionMotive
{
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
}
