/*
 * Checks the small helpers the provider relies on: how Options normalises its encoding and time
 * zone, how ConsoleHelper prints options and periods, the Untis id prefixes, and the Quote
 * extension.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using Xunit;

namespace UntisProvider.Tests;

public class HelperTests
{
    [Theory]
    [InlineData("ansi", "iso-8859-1")]
    [InlineData("ANSI", "iso-8859-1")]
    [InlineData("", "iso-8859-1")]
    [InlineData("utf-8", "utf-8")]
    public void EncodingAnsiOrEmptyIsIso88591(string encoding, string expected)
    {
        // The value is read back after being set. "ansi" in any letter case, and the empty string,
        // come back as iso-8859-1, while other names pass through unchanged.
        Assert.Equal(expected, new Options { Encoding = encoding }.Encoding);
    }

    [Fact]
    public void TimeZoneIsMatchedByIdOrFallsBackToTheLocalZone()
    {
        Assert.Equal("Europe/Berlin", new Options { TimeZone = "europe/berlin" }.TimeZone);
        // An unknown id does not throw; it falls back to the machine's local zone, so the expected
        // value differs from machine to machine.
        Assert.Equal(TimeZoneInfo.Local.Id, new Options { TimeZone = "Nowhere/Unknown" }.TimeZone);
    }

    [Fact]
    public void OutputToConsoleMasksPasswordsAndCountsCollections()
    {
        var output = new StringWriter();
        var previous = Console.Out;
        // Console.Out is swapped for a StringWriter to capture the printed text, and restored in
        // finally so a failing call cannot leave later tests writing into it. Test parallelisation
        // is off for the assembly, so no other test writes to the console meanwhile.
        Console.SetOut(output);
        try
        {
            ConsoleHelper.OutputToConsole(new Options { UntisDatabasePassword = "secret", UntisDatabaseUsername = "admin" });
            ConsoleHelper.OutputToConsole(new PlannedPeriod { Teachers = [new Teacher(), new Teacher()] });
        }
        finally
        {
            Console.SetOut(previous);
        }

        var text = output.ToString();
        Assert.Contains("UntisDatabasePassword      : ********", text);
        Assert.DoesNotContain("secret", text);
        Assert.Contains("UntisDatabaseUsername      : admin", text);
        // Collections are printed as a count of entries, not their contents.
        Assert.Contains("Teachers     :      2 Einträge", text);
    }

    [Theory]
    [InlineData("Mul", "TR_Mul", "Mul")]
    [InlineData("TR_Mul", "TR_TR_Mul", "Mul")]
    [InlineData("  ", "  ", "  ")]
    [InlineData(null, null, null)]
    public void PrefixesAreAddedToValuesAndRemovedFromIds(string? value, string? added, string? removed)
    {
        Assert.Equal(added, UntisPrefix.AddIfNeeded(UntisPrefix.Teacher, value));
        Assert.Equal(removed, UntisPrefix.RemoveIfNeeded(value));
    }

    /// <summary>
    /// A value already in double quotes is left as it is, so quoting never doubles the quotes.
    /// </summary>
    [Theory]
    [InlineData("DB~1~2026~1", "\"DB~1~2026~1\"")]
    [InlineData("\"C:\\school.gpn\"", "\"C:\\school.gpn\"")]
    [InlineData("", "")]
    [InlineData(null, null)]
    public void QuoteWrapsOnceAndKeepsBlankInput(string? source, string? expected)
    {
        Assert.Equal(expected, source.Quote());
    }
}
