/*
 * Compares teachers by value over id, initials, mail address, first name and last name.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class TeacherEqualityComparer : EqualityComparerBase<Teacher>
{
    public static readonly IEqualityComparer<Teacher> Default = new TeacherEqualityComparer();

    /// <summary>
    /// A changed mail address or name alone makes two teacher records unequal, even when their ids
    /// match.
    /// </summary>
    protected override IEnumerable<bool> EqualityChecks(Teacher x, Teacher y)
    {
        yield return x.Id == y.Id;
        yield return x.Initials == y.Initials;
        yield return x.MailAddress == y.MailAddress;
        yield return x.FirstName == y.FirstName;
        yield return x.LastName == y.LastName;
    }

    /// <summary>
    /// Hashes the same five fields, so equal teachers hash alike.
    /// </summary>
    protected override IEnumerable<object> HashCodeObjects(Teacher obj)
    {
        yield return obj.Id;
        yield return obj.Initials;
        yield return obj.MailAddress;
        yield return obj.FirstName;
        yield return obj.LastName;
    }
}
