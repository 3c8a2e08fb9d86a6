/*
 * Kinds of entity an Event can target; Unknown is the zero default.
 */
namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

public enum EventTarget
{
  Unknown,
  Teacher,
  Class,
  Room,
}
