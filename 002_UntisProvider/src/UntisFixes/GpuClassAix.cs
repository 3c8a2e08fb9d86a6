using Enbrea.Untis.Gpu;

namespace UntisProvider.UntisFixes;

/// <summary>
/// A class from GPU003.TXT. The class teacher and the grade have no fixed column in the package's
/// layout, so they are read from columns 29 and 30.
/// </summary>
public class GpuClassAix : GpuRecord
{
    public string? ShortName { get; set; }

    public string? LongName { get; set; }

    public string? Room { get; set; }

    public string? Teacher { get; set; }

    public string? Grade { get; set; }

    protected override void Load(string[] values)
    {
        ShortName = ReadText(values, 0);
        LongName = ReadText(values, 1);
        Room = ReadText(values, 3);
        Teacher = ReadText(values, 29);
        Grade = ReadText(values, 30);
    }
}
