/*
 * Fills a substitution from one GPU014.TXT line when GpuReader calls Load, taking each member from
 * a fixed column. Missing or empty columns give null text, zero numbers, the default date and
 * empty class lists.
 */
using Enbrea.Untis.Gpu;

namespace UntisProvider.UntisFixes;

/// <summary>
/// A substitution from GPU014.TXT, with the stand-in classes and the type.
/// </summary>
public class GpuSubstitutionAix : GpuRecord
{
    public string? Id { get; set; }

    public DateOnly Date { get; set; }

    public int TimeSlot { get; set; }

    public string? LessonId { get; set; }

    public string? AbsentTeacher { get; set; }

    public string? StandInTeacher { get; set; }

    public string? Subject { get; set; }

    public string? StandInSubject { get; set; }

    public string? StandInRoom { get; set; }

    public string[] SchoolClasses { get; set; } = [];

    public string? Remark { get; set; }

    public GpuSubstitutionFlags Flags { get; set; }

    public string[] StandInSchoolClasses { get; set; } = [];

    /// <summary>
    /// Read by name or by number; null when the column is empty or names no type.
    /// </summary>
    public GpuSubstitutionType? Type { get; set; }

    protected override void Load(string[] values)
    {
        Id = ReadText(values, 0);
        // The date must be written as yyyyMMdd; other text throws instead of giving the default.
        Date = ReadDate(values, 1);
        TimeSlot = ReadNumber(values, 2);
        LessonId = ReadText(values, 4);
        AbsentTeacher = ReadText(values, 5);
        StandInTeacher = ReadText(values, 6);
        Subject = ReadText(values, 7);
        StandInSubject = ReadText(values, 9);
        StandInRoom = ReadText(values, 12);
        // Classes are split on '~' and empty entries dropped, so "5a~~5b" gives ["5a", "5b"].
        SchoolClasses = ReadList(values, 14);
        Remark = ReadText(values, 16);
        // The column's number is cast as it stands, so an empty column gives flags value 0.
        Flags = (GpuSubstitutionFlags)ReadNumber(values, 17);
        StandInSchoolClasses = ReadList(values, 18);
        // TryParse fails on the null that an empty or missing column 19 yields, leaving Type null.
        Type = Enum.TryParse<GpuSubstitutionType>(ReadText(values, 19), out var type) ? type : null;
    }
}
