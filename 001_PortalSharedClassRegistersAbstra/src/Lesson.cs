/*
 * Data holder for one scheduled lesson, whose ToUniqueId builds a text key from subject, sorted
 * class names and, when more than one class is listed, the teacher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

[DebuggerDisplay("{Subject} {Teacher} {StartDate}")]
public class Lesson
{
  public string AzureId { get; set; }

  public IReadOnlyList<string> ClassNames { get; set; } = Array.Empty<string>();

  public string Color { get; set; }

  public DateTime EndDate { get; set; }

  public string LessonId { get; set; }

  public string Room { get; set; }

  public DateTime StartDate { get; set; }

  public string Subject { get; set; }

  public string Teacher { get; set; }

  public string TeacherMail { get; set; }

  /// <summary>
  /// Example: Subject "Math", ClassNames ["7b","7a"], Teacher "AB" gives "Math 7a,7b AB"; with only
  /// ["7a"], or includeTeacherSuffix false, it gives "Math 7a", so class order never changes the
  /// key.
  /// </summary>
  public string ToUniqueId(bool includeTeacherSuffix = true)
  {
    StringBuilder builder = new(Subject);
    if (ClassNames.Any())
    {
      _ = builder
        .Append(' ')
        .Append(string.Join(",", ClassNames.OrderBy(name => name)));
    }

    if (includeTeacherSuffix && !string.IsNullOrEmpty(this.Teacher) && this.ClassNames.Count > 1)
    {
      _ = builder.Append(' ').Append(this.Teacher);
    }

    return builder.ToString();
  }
}
