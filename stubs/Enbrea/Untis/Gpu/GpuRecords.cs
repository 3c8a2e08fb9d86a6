// Stand-in for the Enbrea.Untis.Gpu package: record types and enums, parsed from the columns in
// shared/FORMATS.md.
namespace Enbrea.Untis.Gpu;

/// <summary>GPU001.TXT, only exported and checked as text.</summary>
public class GpuLessonTime : GpuRecord
{
    /// <summary>
    /// In this stub, Load reads no column, so GpuLessonTime, GpuLesson and GpuStudent records carry
    /// no values. The package's record types hold the columns of their files.
    /// </summary>
    protected internal override void Load(string[] values)
    {
    }
}

/// <summary>GPU002.TXT, only exported.</summary>
public class GpuLesson : GpuRecord
{
    protected internal override void Load(string[] values)
    {
    }
}

/// <summary>GPU010.TXT, only exported.</summary>
public class GpuStudent : GpuRecord
{
    protected internal override void Load(string[] values)
    {
    }
}

/// <summary>GPU005.TXT</summary>
public class GpuRoom : GpuRecord
{
    public string? ShortName { get; set; }

    public string? LongName { get; set; }

    public int Capacity { get; set; }

    protected internal override void Load(string[] values)
    {
        ShortName = ReadText(values, 0);
        LongName = ReadText(values, 1);
        Capacity = ReadNumber(values, 7);
    }
}

/// <summary>GPU006.TXT</summary>
public class GpuSubject : GpuRecord
{
    public string? ShortName { get; set; }

    public string? LongName { get; set; }

    protected internal override void Load(string[] values)
    {
        ShortName = ReadText(values, 0);
        LongName = ReadText(values, 1);
    }
}

/// <summary>GPU018.TXT</summary>
public class GpuHoliday : GpuRecord
{
    public string? ShortName { get; set; }

    public string? LongName { get; set; }

    public DateOnly From { get; set; }

    public DateOnly To { get; set; }

    protected internal override void Load(string[] values)
    {
        ShortName = ReadText(values, 0);
        LongName = ReadText(values, 1);
        From = ReadDate(values, 2);
        To = ReadDate(values, 3);
    }
}

/// <summary>GPU013.TXT</summary>
public class GpuAbsence : GpuRecord
{
    public GpuAbsenceType Type { get; set; }

    public string? ShortName { get; set; }

    public DateOnly StartDate { get; set; }

    public DateOnly EndDate { get; set; }

    public int FirstTimeSlot { get; set; }

    public int LastTimeSlot { get; set; }

    public string? Reason { get; set; }

    public string? Text { get; set; }

    protected internal override void Load(string[] values)
    {
        Type = (GpuAbsenceType)(ReadText(values, 1)?[0] ?? 0);
        ShortName = ReadText(values, 2);
        StartDate = ReadDate(values, 3);
        EndDate = ReadDate(values, 4);
        FirstTimeSlot = ReadNumber(values, 5);
        LastTimeSlot = ReadNumber(values, 6);
        Reason = ReadText(values, 7);
        Text = ReadText(values, 8);
    }
}

/// <summary>GPU009.TXT</summary>
public class GpuSupervision : GpuRecord
{
    public string? Corridor { get; set; }

    public string? Teacher { get; set; }

    public DayOfWeek Day { get; set; }

    public int TimeSlot { get; set; }

    public TimeSpan? Duration { get; set; }

    public List<int> Weeks { get; set; } = [];

    protected internal override void Load(string[] values)
    {
        Corridor = ReadText(values, 0);
        Teacher = ReadText(values, 1);
        Day = ReadDay(values, 2);
        TimeSlot = ReadNumber(values, 3);
        Duration = ReadText(values, 4) is null ? null : TimeSpan.FromMinutes(ReadNumber(values, 4));
        Weeks = ReadList(values, 5).Select(int.Parse).ToList();
    }
}

/// <summary>
/// The letter in an absence's type column.
/// </summary>
public enum GpuAbsenceType
{
    Class = 'K',
    Room = 'R',
    Teacher = 'L',
}

[Flags]
public enum GpuSubstitutionFlags
{
    None = 0,
    Cancellation = 1 << 0,
    Work = 1 << 1,
    Duty = 1 << 2,
    Meeting = 1 << 3,
    Miscellaneous = 1 << 4,
    Holiday = 1 << 5,
    Sickness = 1 << 6,
    Conference = 1 << 7,
    WorkSection = 1 << 8,
    Excursions = 1 << 9,
}

/// <summary>
/// Zero is no type, so a missing type is none of these.
/// </summary>
public enum GpuSubstitutionType
{
    MissingAbsence = 1,
    FormalOfficialWork,
    Duty,
    Pregnancy,
    Preparatory,
    PreparatoryFebruary,
    PreparatoryAugust,
    OfficialWork,
    Recreation,
    Seminar,
    Overtime,
    Excursion,
}
