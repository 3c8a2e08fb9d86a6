/*
 * Builds the Untis command-line export switch for a file: /xml=path for untis.xml, otherwise
 * /expnnn=path.
 */
#nullable enable
namespace UntisProvider;

internal static class UntisFileDescriptionExtensions
{
    public static string GenerateExpParameter(this UntisFileDescription untisFileDescription, string directory)
    {
        // export of untis.xml needs another parameter
        if (untisFileDescription.Filename == UntisFile.Xml)
        {
            return "/xml=" + Path.Combine(directory, untisFileDescription.Filename);
        }

        // GPU014.TXT gives characters 3 to 5, "014", so the result is /exp014= followed by the
        // full file path.
        var fileNumber = untisFileDescription.Filename[3..6];
        return "/exp" + fileNumber + "=" + Path.Combine(directory, untisFileDescription.Filename);
    }
}
