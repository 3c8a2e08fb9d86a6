/*
 * Compares calendar events by value over the target kind, target name, description, and a start
 * and an end that are each a date plus a time slot.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class EventEqualityComparer : EqualityComparerBase<Event>
{
    public static readonly IEqualityComparer<Event> Default = new EventEqualityComparer();

    /// <summary>
    /// Date and slot are checked separately, so events on the same dates but in different slots are
    /// unequal.
    /// </summary>
    protected override IEnumerable<bool> EqualityChecks(Event x, Event y)
    {
        yield return x.Target == y.Target;
        yield return x.TargetName == y.TargetName;
        yield return x.Description == y.Description;
        yield return x.StartDate == y.StartDate;
        yield return x.StartTimeSlot == y.StartTimeSlot;
        yield return x.EndDate == y.EndDate;
        yield return x.EndTimeSlot == y.EndTimeSlot;
    }

    /// <summary>
    /// Mirrors the seven compared fields so equal events hash alike.
    /// </summary>
    protected override IEnumerable<object> HashCodeObjects(Event obj)
    {
        yield return obj.Target;
        yield return obj.TargetName;
        yield return obj.Description;
        yield return obj.StartDate;
        yield return obj.StartTimeSlot;
        yield return obj.EndDate;
        yield return obj.EndTimeSlot;
    }
}
