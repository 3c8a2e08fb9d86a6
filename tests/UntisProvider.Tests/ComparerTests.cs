/*
 * Checks the comparers that Combine and AddBreaks depend on, along with Lesson.ToUniqueId.
 * CollectionEqualityComparer must treat collections as multisets, where order is ignored but
 * counts matter, and null equals only null. TeacherEqualityComparer must compare teachers by their
 * members, and TimeTableSlotComparer must order slots with null first.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using UntisProvider.Comparer;
using Xunit;

namespace UntisProvider.Tests;

public class ComparerTests
{
    /// <summary>
    /// The third case has the same length and the same distinct values but different counts, so it
    /// must be unequal. An empty array and null are also unequal.
    /// </summary>
    [Theory]
    [InlineData(new[] { "a", "b" }, new[] { "b", "a" }, true)]
    [InlineData(new[] { "a", "b", "c", "d", "e", "f", "g", "h", "i" }, new[] { "i", "h", "g", "f", "e", "d", "c", "b", "a" }, true)]
    [InlineData(new[] { "a", "a", "b" }, new[] { "a", "b", "b" }, false)]
    [InlineData(new[] { "a", "b" }, new[] { "a", "b", "c" }, false)]
    [InlineData(new[] { null, "a" }, new[] { "a", null }, true)]
    [InlineData(new[] { null, "a" }, new[] { "a", "a" }, false)]
    [InlineData(null, null, true)]
    [InlineData(new string[0], null, false)]
    public void CollectionsAreComparedAsMultisets(string?[]? first, string?[]? second, bool expected)
    {
        var comparer = new CollectionEqualityComparer<string>();

        Assert.Equal(expected, comparer.Equals(first, second));
        // Reversing both sides must not change the result, which shows the comparison ignores
        // order.
        Assert.Equal(expected, comparer.Equals(first?.Reverse(), second?.Reverse()));
        if (expected && first != null)
        {
            // Equal collections must hash alike in any order, or Distinct would keep both of them.
            Assert.Equal(comparer.GetHashCode(first), comparer.GetHashCode(second));
            Assert.Equal(comparer.GetHashCode(first), comparer.GetHashCode(second!.Reverse()));
        }
    }

    [Fact]
    public void RecordsAreEqualByTheirMembers()
    {
        // The teachers differ only in their mail, so a single changed member must make two
        // teachers unequal.
        Teacher Teacher(string mail) => new() { Id = "TR_Mul", Initials = "Mul", FirstName = "Anna", LastName = "Müller", MailAddress = mail };
        var comparer = TeacherEqualityComparer.Default;

        Assert.True(comparer.Equals(Teacher("a@example.org"), Teacher("a@example.org")));
        Assert.Equal(comparer.GetHashCode(Teacher("a@example.org")), comparer.GetHashCode(Teacher("a@example.org")));
        Assert.False(comparer.Equals(Teacher("a@example.org"), Teacher("b@example.org")));
        Assert.False(comparer.Equals(Teacher("a@example.org"), null));
        Assert.True(comparer.Equals(null, null));
    }

    [Fact]
    public void SlotsAreOrderedByDayStartAndEndWithNullFirst()
    {
        var late = new TimeTableSlot { Day = DayOfWeek.Monday, Start = DateTime.Today.AddHours(10), End = DateTime.Today.AddHours(11) };
        var longer = new TimeTableSlot { Day = DayOfWeek.Monday, Start = DateTime.Today.AddHours(8), End = DateTime.Today.AddHours(10) };
        var early = new TimeTableSlot { Day = DayOfWeek.Monday, Start = DateTime.Today.AddHours(8), End = DateTime.Today.AddHours(9) };
        // Sunday is DayOfWeek 0, so it sorts before Monday despite its later start. Early and
        // longer share a start, so their end decides: 09:00 comes before 10:00.
        var sunday = new TimeTableSlot { Day = DayOfWeek.Sunday, Start = DateTime.Today.AddHours(12) };

        var ordered = new[] { late, null, longer, sunday, early }.Order(TimeTableSlotComparer.Default);

        Assert.Equal([null, sunday, early, longer, late], ordered);
    }

    /// <summary>
    /// Class names come out sorted and comma-joined after the subject. The teacher suffix appears
    /// only when it is asked for and there are at least two classes.
    /// </summary>
    [Theory]
    [InlineData(new[] { "7a" }, true, "M 7a")]
    [InlineData(new[] { "7b", "7a" }, true, "M 7a,7b XY")]
    [InlineData(new[] { "7b", "7a" }, false, "M 7a,7b")]
    [InlineData(new string[0], true, "M")]
    public void UniqueIdsNameSubjectClassesAndTheTeacherOfSharedLessons(string[] classNames, bool includeTeacherSuffix, string expected)
    {
        var lesson = new Lesson { Subject = "M", ClassNames = classNames, Teacher = "XY" };

        Assert.Equal(expected, lesson.ToUniqueId(includeTeacherSuffix));
    }
}
