/*
 * Data holder for a named holiday with identifier and start and end times; unset times are
 * DateTime.MinValue.
 */
using System;
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Name} {Start} - {End}")]
public class Holiday
{
  public DateTime End { get; set; }

  public string Id { get; set; }

  public string Name { get; set; }

  public DateTime Start { get; set; }
}
