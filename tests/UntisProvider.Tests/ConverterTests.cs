/*
 * Checks the AutoMapper profile's conversions from Untis values to portal values. Substitution
 * flags must become motives, RepairMotiveIfNeeded must set a motive from the substitution's type,
 * and absence-type letters must become event targets.
 */
using Enbrea.Untis.Gpu;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using UntisProvider.UntisFixes;
using Xunit;

namespace UntisProvider.Tests;

public class ConverterTests
{
    /// <summary>
    /// xUnit creates a new test class instance for each test, so every test builds its own mapper.
    /// </summary>
    private readonly AutoMapper.IMapper _mapper = UntisMapperProfile.CreateMapper();

    /// <summary>
    /// Cancellation wins over Sickness, WorkSection becomes RoomExchange, and Duty with Conference
    /// gives only OtherEvents. The unknown bit 1 &lt;&lt; 20 is dropped.
    /// </summary>
    [Theory]
    [InlineData(GpuSubstitutionFlags.None, SubstitutionMotive.Unknown)]
    [InlineData(GpuSubstitutionFlags.Cancellation | GpuSubstitutionFlags.Sickness, SubstitutionMotive.Cancellation)]
    [InlineData(GpuSubstitutionFlags.Sickness | GpuSubstitutionFlags.Meeting | GpuSubstitutionFlags.WorkSection,
        SubstitutionMotive.Sickness | SubstitutionMotive.Meeting | SubstitutionMotive.RoomExchange)]
    [InlineData(GpuSubstitutionFlags.Duty | GpuSubstitutionFlags.Conference, SubstitutionMotive.OtherEvents)]
    [InlineData(GpuSubstitutionFlags.Holiday | (GpuSubstitutionFlags)(1 << 20), SubstitutionMotive.Holiday)]
    public void SubstitutionFlagsBecomeMotives(GpuSubstitutionFlags flags, SubstitutionMotive expected)
    {
        Assert.Equal(expected, _mapper.Map<SubstitutionMotive>(flags));
    }

    /// <summary>
    /// Seminar turns Cancellation into Reserve, and MissingAbsence gives Sickness with Absence.
    /// With no type, Sickness gains Cancellation.
    /// </summary>
    [Theory]
    [InlineData(SubstitutionMotive.Cancellation, GpuSubstitutionType.Seminar, SubstitutionMotive.Reserve)]
    [InlineData(SubstitutionMotive.Sickness, GpuSubstitutionType.MissingAbsence, SubstitutionMotive.Sickness | SubstitutionMotive.Absence)]
    [InlineData(SubstitutionMotive.Sickness, null, SubstitutionMotive.Sickness | SubstitutionMotive.Cancellation)]
    public void RepairMotiveIfNeededTakesTheTypesMotive(SubstitutionMotive motive, GpuSubstitutionType? type,
        SubstitutionMotive expected)
    {
        var substitution = new Substitution { Motive = motive };

        UntisMapperProfile.RepairMotiveIfNeeded(new GpuSubstitutionAix { Type = type }, substitution);

        Assert.Equal(expected, substitution.Motive);
    }

    [Theory]
    [InlineData(GpuAbsenceType.Teacher, EventTarget.Teacher)]
    [InlineData(GpuAbsenceType.Class, EventTarget.Class)]
    [InlineData(GpuAbsenceType.Room, EventTarget.Room)]
    [InlineData((GpuAbsenceType)'X', EventTarget.Unknown)]
    public void AbsenceTypesBecomeEventTargets(GpuAbsenceType type, EventTarget expected)
    {
        Assert.Equal(expected, _mapper.Map<EventTarget>(type));
    }
}
