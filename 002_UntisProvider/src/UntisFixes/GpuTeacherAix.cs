using Enbrea.Untis.Gpu;

namespace UntisProvider.UntisFixes;

/// <summary>
/// A teacher from GPU004.TXT, with the first name and the mail address.
/// </summary>
public class GpuTeacherAix : GpuRecord
{
    public string? ShortName { get; set; }

    public string? LastName { get; set; }

    public string? FirstName { get; set; }

    public string? Email { get; set; }

    protected override void Load(string[] values)
    {
        ShortName = ReadText(values, 0);
        LastName = ReadText(values, 1);
        FirstName = ReadText(values, 28);
        Email = ReadText(values, 32);
    }
}
