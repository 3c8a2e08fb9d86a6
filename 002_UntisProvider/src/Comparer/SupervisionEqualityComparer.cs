/*
 * Compares supervision duties by value over location, day, duration, teacher, time slot and the
 * list of weeks they apply to.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class SupervisionEqualityComparer : EqualityComparerBase<Supervision>
{
    public static readonly IEqualityComparer<Supervision> Default = new SupervisionEqualityComparer();

    /// <summary>
    /// Compares the weeks as a collection, because == on two week lists would only match the same
    /// instance.
    /// </summary>
    private static readonly IEqualityComparer<IEnumerable<int>> WeeksComparer = new CollectionEqualityComparer<int>();

    protected override IEnumerable<bool> EqualityChecks(Supervision x, Supervision y)
    {
        yield return x.Location == y.Location;
        yield return x.Day == y.Day;
        yield return x.Duration == y.Duration;
        yield return x.Teacher == y.Teacher;
        yield return x.TimeSlot == y.TimeSlot;
        yield return WeeksComparer.Equals(x.Weeks, y.Weeks);
    }

    protected override IEnumerable<object> HashCodeObjects(Supervision obj)
    {
        yield return obj.Location;
        yield return obj.Day;
        yield return obj.Duration;
        yield return obj.Teacher;
        yield return obj.TimeSlot;
        // Hashes the weeks through the same comparer, so its equality and its hash stay
        // consistent.
        yield return WeeksComparer.GetHashCode(obj.Weeks);
    }
}
