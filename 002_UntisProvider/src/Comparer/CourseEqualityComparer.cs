/*
 * Compares courses by value over their id, initials and name, so two course records with the same
 * content count as equal.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class CourseEqualityComparer : EqualityComparerBase<Course>
{
    public static readonly IEqualityComparer<Course> Default = new CourseEqualityComparer();

    protected override IEnumerable<bool> EqualityChecks(Course x, Course y)
    {
        yield return x.Id == y.Id;
        yield return x.Initials == y.Initials;
        yield return x.Name == y.Name;
    }

    /// <summary>
    /// Hashes exactly the compared fields, so equal courses hash alike.
    /// </summary>
    protected override IEnumerable<object> HashCodeObjects(Course obj)
    {
        yield return obj.Id;
        yield return obj.Initials;
        yield return obj.Name;
    }
}
