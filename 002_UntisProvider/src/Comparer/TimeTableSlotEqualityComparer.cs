/*
 * Compares timetable slots by value over id, name, period, day, start and end. It also provides a
 * comparer for whole timetables that is built on the slot comparer.
 */
using System.Collections;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class TimeTableSlotEqualityComparer : EqualityComparerBase<TimeTableSlot>
{
    public static readonly IEqualityComparer<TimeTableSlot> Default = new TimeTableSlotEqualityComparer();

    /// <summary>
    /// Compares two slot sequences and uses Default for the individual slots, so whole timetables
    /// can be compared by content; its declared type also admits null sequences.
    /// </summary>
    public static readonly IEqualityComparer<IEnumerable<TimeTableSlot>?> TimeTable = new CollectionEqualityComparer<TimeTableSlot>(Default);

    protected override IEnumerable<bool> EqualityChecks(TimeTableSlot x, TimeTableSlot y)
    {
        yield return x.Id == y.Id;
        yield return x.Name == y.Name;
        yield return x.Period == y.Period;
        yield return x.Day == y.Day;
        yield return x.Start == y.Start;
        yield return x.End == y.End;
    }

    protected override IEnumerable<object> HashCodeObjects(TimeTableSlot obj)
    {
        yield return obj.Id;
        yield return obj.Name;
        yield return obj.Period;
        yield return obj.Day;
        yield return obj.Start;
        yield return obj.End;
    }
}
