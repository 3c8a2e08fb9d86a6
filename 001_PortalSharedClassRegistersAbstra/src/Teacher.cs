/*
 * Data holder for a teacher's identifier, initials, first and last names and mail address.
 */
using System.Diagnostics;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Initials} {MailAddress}")]
public class Teacher
{
  public string FirstName { get; set; }

  public string Id { get; set; }

  public string Initials { get; set; }

  public string LastName { get; set; }

  public string MailAddress { get; set; }
}
