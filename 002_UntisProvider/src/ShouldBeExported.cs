namespace UntisProvider;

/// <summary>
/// Returns whether the given directory should be included in the export.
/// </summary>
internal delegate bool ShouldBeExported(string directory);
