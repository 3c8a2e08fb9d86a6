/*
 * Compares holidays by value over id, name, start and end, so holidays that differ in any one of
 * these count as distinct.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class HolidayEqualityComparer : EqualityComparerBase<Holiday>
{
    public static readonly IEqualityComparer<Holiday> Default = new HolidayEqualityComparer();

    protected override IEnumerable<bool> EqualityChecks(Holiday x, Holiday y)
    {
        yield return x.Id == y.Id;
        yield return x.Name == y.Name;
        yield return x.Start == y.Start;
        yield return x.End == y.End;
    }

    /// <summary>
    /// Hashes the same four fields that are compared, so equal holidays hash alike.
    /// </summary>
    protected override IEnumerable<object> HashCodeObjects(Holiday obj)
    {
        yield return obj.Id;
        yield return obj.Name;
        yield return obj.Start;
        yield return obj.End;
    }
}
