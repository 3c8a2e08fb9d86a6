/*
 * Data holder for a room with identifier, initials, name and an integer capacity.
 */
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Initials} {Name}")]
public class Room
{
  public int Capacity { get; set; }

  public string Id { get; set; }

  public string Initials { get; set; }

  public string Name { get; set; }
}
