/*
 * Orders Untis extract types by their position in a fixed list, with the XML document first and
 * holidays last.
 */
using Enbrea.Untis.Gpu;
using UntisProvider.UntisFixes;
using UntisProvider.Xml;

namespace UntisProvider;

public class UntisTypeComparer : IComparer<Type>
{
    /// <summary>
    ///     The default comparer for untis extracts.
    /// </summary>
    public static readonly IComparer<Type> Default = new UntisTypeComparer();

    private static readonly List<Type> DesiredOrder = new()
    {
        typeof(XmlDocument),
        typeof(GpuLessonTime),
        typeof(GpuLesson),
        typeof(GpuClassAix),
        typeof(GpuTeacherAix),
        typeof(GpuRoom),
        typeof(GpuSubject),
        typeof(GpuSupervision),
        typeof(GpuStudent),
        typeof(GpuSubstitutionAix),
        typeof(GpuAbsence),
        typeof(GpuHoliday),
    };

    public int Compare(Type? x, Type? y)
    {
        int xIndex = GetIndex(x);
        int yIndex = GetIndex(y);
        // For example, GpuLesson (index 2) against GpuRoom (index 5) gives a negative result, so
        // lessons sort first.
        return xIndex.CompareTo(yIndex);
    }

    private static int GetIndex(Type? type)
    {
        int desiredListIndex = DesiredOrder.IndexOf(type);
        if (desiredListIndex >= 0)
        {
            return desiredListIndex;
        }

        // Any type not in the list, null included, throws instead of sorting, so every type being
        // sorted must be listed.
        throw new InvalidOperationException(
            $"Type {type} is not in the desired order list");
    }
}
