namespace UntisProvider;

internal record UntisFileDescription(string Filename, string Description)
{
    /// <summary>
    /// Defaults to exporting every file until a caller assigns another rule.
    /// </summary>
    public ShouldBeExported ShouldBeExported { get; set; } = Always;

    private static bool Always(string filename) => true;
}
