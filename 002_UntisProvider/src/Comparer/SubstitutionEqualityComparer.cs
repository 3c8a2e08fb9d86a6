/*
 * Compares substitutions by value over their scalar fields plus their list of class names. The
 * scalar fields use ==, while the class name list goes through a collection comparer, because ==
 * on two list references would only match the same instance.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider.Comparer;

public class SubstitutionEqualityComparer : EqualityComparerBase<Substitution>
{
    public static readonly IEqualityComparer<Substitution> Default = new SubstitutionEqualityComparer();

    /// <summary>
    /// Shared by the equality check and the hash, so both treat the class name list the same way.
    /// </summary>
    private static readonly IEqualityComparer<IEnumerable<string>> ClassNamesComparer = new CollectionEqualityComparer<string>();

    protected override IEnumerable<bool> EqualityChecks(Substitution x, Substitution y)
    {
        yield return x.Id == y.Id;
        yield return x.LessonId == y.LessonId;
        yield return x.Date == y.Date;
        yield return x.Motive == y.Motive;
        yield return x.Remark == y.Remark;
        yield return x.ReplaceLesson == y.ReplaceLesson;
        yield return x.RoomId == y.RoomId;
        yield return x.Subject == y.Subject;
        yield return x.AbsentTeacherId == y.AbsentTeacherId;
        yield return x.TeacherId == y.TeacherId;
        yield return x.TimeSlot == y.TimeSlot;
        yield return ClassNamesComparer.Equals(x.ClassNames, y.ClassNames);
    }

    protected override IEnumerable<object> HashCodeObjects(Substitution obj)
    {
        yield return obj.Id;
        yield return obj.LessonId;
        yield return obj.Date;
        yield return obj.Motive;
        yield return obj.Remark;
        yield return obj.ReplaceLesson;
        yield return obj.RoomId;
        yield return obj.Subject;
        yield return obj.AbsentTeacherId;
        yield return obj.TeacherId;
        yield return obj.TimeSlot;
        // Hashes the list through the same comparer, so lists it counts as equal add the same
        // value.
        yield return ClassNamesComparer.GetHashCode(obj.ClassNames);
    }
}
