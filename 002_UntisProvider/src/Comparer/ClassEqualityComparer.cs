/*
 * Compares timetable classes by value, field by field, so classes are matched by content rather
 * than by reference.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class ClassEqualityComparer : EqualityComparerBase<Class>
{
    /// <summary>
    /// The shared field-based comparer, so callers compare classes by value instead of by
    /// reference.
    /// </summary>
    public static readonly IEqualityComparer<Class> Default = new ClassEqualityComparer();

    /// <summary>
    /// Two classes are equal only when the short name, long name, teacher, room and grade all
    /// match.
    /// </summary>
    protected override IEnumerable<bool> EqualityChecks(Class x, Class y)
    {
        yield return x.ShortName == y.ShortName;
        yield return x.LongName == y.LongName;
        yield return x.Teacher == y.Teacher;
        yield return x.Room == y.Room;
        yield return x.Grade == y.Grade;
    }

    /// <summary>
    /// Yields the same five fields as the checks, so equal classes produce equal hashes.
    /// </summary>
    protected override IEnumerable<object> HashCodeObjects(Class obj)
    {
        yield return obj.ShortName;
        yield return obj.LongName;
        yield return obj.Teacher;
        yield return obj.Room;
        yield return obj.Grade;
    }
}
