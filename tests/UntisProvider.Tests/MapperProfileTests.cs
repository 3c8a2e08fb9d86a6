/*
 * Checks the mapping rules in UntisMapperProfile that do more than copy fields: how time grid
 * slots are named, how a supervision's slot is looked up in a time table passed through the
 * mapping context, and how a substitution's classes, ids and motive are built. xUnit creates a new
 * instance for each test, so each test gets its own mapper.
 */
using AutoMapper;
using Enbrea.Untis.Gpu;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using UntisProvider.Properties;
using UntisProvider.UntisFixes;
using UntisProvider.Xml;
using Xunit;

namespace UntisProvider.Tests;

public class MapperProfileTests
{
    private readonly IMapper _mapper = UntisMapperProfile.CreateMapper();

    /// <summary>
    /// A label becomes the slot name. Without a label, period 1 is named "0" and other periods get
    /// no name. Day 7 becomes Sunday.
    /// </summary>
    [Theory]
    [InlineData(2, "2.", "2.")]
    [InlineData(1, null, "0")]
    [InlineData(3, null, null)]
    public void TimegridSlotsAreNamedByLabelOrAsPeriodZero(int period, string? label, string? expected)
    {
        var slot = _mapper.Map<TimeTableSlot>(new XmlTimegridSlot { Day = 7, Period = period, Label = label, Starttime = 800, Endtime = 845 });

        Assert.Equal((expected, DayOfWeek.Sunday, period), (slot.Name, slot.Day, slot.Period));
    }

    [Fact]
    public void ASupervisionAtAPeriodTheGridLacksIsRefusedWithTheKnownSlots()
    {
        var timeTable = new List<TimeTableSlot>
        {
            new() { Day = DayOfWeek.Monday, Period = 1, Name = "0" },
            new() { Day = DayOfWeek.Tuesday, Period = 1, Name = "0" },
            new() { Day = DayOfWeek.Monday, Period = 2, Name = "2" },
        };
        // The Monday entry at slot 2 exists in the grid and passes; the Friday entry at slot 9
        // matches no slot and stops the mapping.
        var supervisions = new List<GpuSupervision>
        {
            new() { Corridor = "Hof", Teacher = "Mul", Day = DayOfWeek.Monday, TimeSlot = 2 },
            new() { Corridor = "Flur", Teacher = "Kle", Day = DayOfWeek.Friday, TimeSlot = 9 },
        };

        // The time table reaches the supervision mapping through the Items of the mapping options,
        // under the key timeTable. AutoMapper may wrap the thrown error, so GetBaseException
        // retrieves the innermost one.
        var exception = Assert.ThrowsAny<Exception>(() =>
            _mapper.Map<List<Supervision>>(supervisions, options => options.Items["timeTable"] = timeTable)).GetBaseException();

        Assert.IsType<InvalidOperationException>(exception);
        // The message lists the known slots as period => name with each period once, so the two
        // period 1 entries on different days appear only once.
        Assert.Equal(string.Format(Resources.SupervisionUnknownTimeSlot, "Flur", DayOfWeek.Friday, "Kle", 9, "1 => \"0\", 2 => \"2\""),
            exception.Message);
    }

    [Fact]
    public void SubstitutionsJoinTheClassesAndPrefixTheIds()
    {
        var substitution = _mapper.Map<Substitution>(new GpuSubstitutionAix
        {
            LessonId = "7",
            AbsentTeacher = "Sch",
            StandInTeacher = null,
            StandInSubject = "M",
            StandInRoom = "R1",
            SchoolClasses = ["5a", "5b"],
            StandInSchoolClasses = ["6a", "5a"],
            Flags = GpuSubstitutionFlags.Sickness,
            Type = GpuSubstitutionType.Seminar,
        });

        Assert.Equal(["6a", "5a", "5b"], substitution.ClassNames);
        Assert.Equal(("LS_7", "TR_Sch", null, "SU_M", "RM_R1"),
            (substitution.LessonId, substitution.AbsentTeacherId, substitution.TeacherId, substitution.ReplaceLesson, substitution.RoomId));
        // The sickness flag and the seminar type combine into two motive flags, with the seminar
        // type appearing as Reserve.
        Assert.Equal(SubstitutionMotive.Sickness | SubstitutionMotive.Reserve, substitution.Motive);
    }
}
