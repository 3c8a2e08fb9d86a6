/*
 * Data holder for a course with an identifier, its initials and a full name.
 */
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Initials} {Name}")]
public class Course
{
  public string Id { get; set; }

  public string Initials { get; set; }

  public string Name { get; set; }
}
