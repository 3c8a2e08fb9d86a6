/*
 * Plain data holder for one class with its short and long names, room, grade and teacher; unset
 * strings stay null.
 */
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{ShortName} {Teacher} {Room}")]
public class Class
{
  public string ShortName { get; set; }

  public string LongName { get; set; }

  public string Room { get; set; }

  public string Grade { get; set; }

  public string Teacher { get; set; }
}
