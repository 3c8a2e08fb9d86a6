/*
 * Finds the repository by walking up from the test binaries. It provides fixed paths into the
 * example data and a helper that writes Latin-1 files into a new temporary folder.
 */
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UntisProvider.Tests;

/// <summary>
/// Paths of the example school and the Untis stand-in, and temporary folders for files a test writes.
/// </summary>
internal static class TestFiles
{
    /// <summary>
    /// Computed once per test run; the folder that contains the solution file marks the repository
    /// root.
    /// </summary>
    public static readonly string Root = FindRoot(AppContext.BaseDirectory);

    public static readonly string Untis = Path.Combine(Root, "stubs", "untis");

    public static readonly string FirstPeriod = Path.Combine(Untis, "4711", "20260907");

    public static string NewFolder(params (string Name, string Content)[] files)
    {
        var folder = Directory.CreateTempSubdirectory("UntisProviderTests").FullName;
        foreach (var (name, content) in files)
        {
            // Latin-1 matches the encoding the tests pass to the readers.
            File.WriteAllText(Path.Combine(folder, name), content, Encoding.Latin1);
        }

        return folder;
    }

    /// <summary>
    /// Goes up one parent at a time. If no ancestor holds the file, GetDirectoryName returns null
    /// at the file system root, and the next Path.Combine throws.
    /// </summary>
    private static string FindRoot(string directory) =>
        File.Exists(Path.Combine(directory, "UntisProvider.slnx")) ? directory : FindRoot(Path.GetDirectoryName(directory)!);
}
