/*
 * Compares rooms by value over id, name, initials and capacity; a change in capacity alone makes
 * two rooms unequal.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class RoomEqualityComparer : EqualityComparerBase<Room>
{
    public static readonly IEqualityComparer<Room> Default = new RoomEqualityComparer();

    protected override IEnumerable<bool> EqualityChecks(Room x, Room y)
    {
        yield return x.Id == y.Id;
        yield return x.Name == y.Name;
        yield return x.Initials == y.Initials;
        yield return x.Capacity == y.Capacity;
    }

    /// <summary>
    /// Hashes the same four compared fields so equal rooms get equal hashes.
    /// </summary>
    protected override IEnumerable<object> HashCodeObjects(Room obj)
    {
        yield return obj.Id;
        yield return obj.Name;
        yield return obj.Initials;
        yield return obj.Capacity;
    }
}
