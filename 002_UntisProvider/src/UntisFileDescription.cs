/*
 * Pairs an export file name and description with a directory predicate defaulting to true.
 */
#nullable enable
namespace UntisProvider;

public record UntisFileDescription(string Filename, string Description)
{
    public ShouldBeExported ShouldBeExported { get; init; } = _ => true;
}

public delegate bool ShouldBeExported(string directory);
