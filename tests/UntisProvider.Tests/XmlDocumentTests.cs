/*
 * Checks the XML export model: expanding lessons into dated calendar entries, the holiday check,
 * and the extensions that turn Untis integers into dates, times and weekdays.
 */
using UntisProvider.Xml;
using Xunit;

namespace UntisProvider.Tests;

public class XmlDocumentTests
{
    [Fact]
    public void CalendarEntriesFollowTheOccurrenceMaskWithinTheTerm()
    {
        // Dates are integers in yyyyMMdd form. The term is two weeks inside the school year, and
        // calendar entries are produced only within it.
        var document = new XmlDocument
        {
            General = new XmlGeneralSettings
            {
                Schoolyearbegindate = 20260907, Schoolyearenddate = 20270730, Termbegindate = 20260914, Termenddate = 20260925,
            },
        };
        document.Classes.Add(new XmlClass { Id = "CL_5a", Longname = "Klasse 5a" });
        document.Classes.Add(new XmlClass { Id = "CL_5b" });
        document.Teachers.Add(new XmlTeacher { Id = "TR_Mul", Email = "mul@example.org" });
        document.Rooms.Add(new XmlRoom { Id = "RM_R1" });
        // The lesson's own dates extend beyond the term on both sides, so it is the term that
        // limits the entries.
        var lesson = new XmlLesson
        {
            Id = "LS_1",
            Lesson_Teacher = new XmlBaseElementReference { Id = "TR_Mul" },
            Lesson_Classes = new XmlBaseElementReference { Id = "CL_5a CL_5b" },
            Effectivebegindate = 20260907,
            Effectiveenddate = 20261002,
            // The second Wednesday of the term, 2026-09-16, is not held.
            Occurence = new string('1', 9) + "0" + new string('1', 30),
        };
        // Day 3 is Wednesday and day 5 is Friday, and times are hhmm. The occurrence string has
        // one character per day, counted from the lesson's begin date.
        lesson.Times.Add(new XmlLessonTime { Assigned_Day = 3, Assigned_Starttime = 800, Assigned_Endtime = 845, Assigned_Room = new XmlBaseElementReference { Id = "RM_R1" } });
        lesson.Times.Add(new XmlLessonTime { Assigned_Day = 5, Assigned_Starttime = 950, Assigned_Endtime = 1035 });
        document.Lessons.Add(lesson);

        // The term holds two Wednesdays and two Fridays. One Wednesday is masked out, which leaves
        // three entries in date order: Friday, Wednesday, Friday.
        var entries = document.GetCalendarEntries();

        Assert.Equal(
            [new DateTime(2026, 9, 18, 9, 50, 0), new DateTime(2026, 9, 23, 8, 0, 0), new DateTime(2026, 9, 25, 9, 50, 0)],
            entries.Select(entry => entry.StartDate));
        var entry = entries[1];
        Assert.Equal(new DateTime(2026, 9, 23, 8, 45, 0), entry.EndDate);
        Assert.Equal(["CL_5a", "CL_5b"], entry.ClassIds);
        // A class without a long name falls back to its id with the prefix removed.
        Assert.Equal(["Klasse 5a", "5b"], entry.ClassNames);
        // The teacher's short name is its id without the prefix, and the room comes from that
        // day's lesson time.
        Assert.Equal(("Mul", "mul@example.org", "RM_R1"), (entry.TeacherShortName, entry.TeacherMail, entry.RoomId));
    }

    [Theory]
    [InlineData(20261025, false)]
    [InlineData(20261026, true)]
    [InlineData(20261030, true)]
    [InlineData(20261031, false)]
    public void IsHolidayIncludesTheFirstAndLastDay(int date, bool expected)
    {
        var document = new XmlDocument();
        // Both ends of the holiday range count, so only the days just outside it are not holidays.
        document.Holidays.Add(new XmlHoliday { Starttime = 20261026, Endtime = 20261030 });

        Assert.Equal(expected, document.IsHoliday(date.AsUntisDate()));
    }

    [Theory]
    [InlineData(945, 9, 45, 0)]
    [InlineData(1350, 13, 50, 0)]
    [InlineData(134530, 13, 45, 30)]
    public void UntisTimesAreReadAsHhmmOrHhmmss(int time, int hour, int minute, int second)
    {
        Assert.Equal(new TimeOnly(hour, minute, second), TimeOnly.FromDateTime(time.AsUntisTime()));
    }

    [Fact]
    public void UntisDatesAndDaysAreConverted()
    {
        Assert.Equal(new DateOnly(2023, 9, 15), 20230915.AsUntisDate());
        // Untis numbers the days from 1 for Monday to 7 for Sunday, whereas DayOfWeek puts Sunday
        // at 0.
        Assert.Equal([DayOfWeek.Monday, DayOfWeek.Saturday, DayOfWeek.Sunday], new[] { 1, 6, 7 }.Select(day => day.AsUntisDay()));
    }
}
