namespace UntisProvider;

/// <summary>
/// Writes to the console in a color and restores the previous color afterwards.
/// </summary>
internal static class ColorConsole
{
    public static void Write(string text, ConsoleColor color)
    {
        var previous = Console.ForegroundColor;
        Console.ForegroundColor = color;
        Console.Write(text);
        Console.ForegroundColor = previous;
    }

    public static void WriteLine(string text, ConsoleColor color)
    {
        Write(text, color);
        Console.WriteLine();
    }

    public static void WriteInfo(string text) => WriteLine(text, ConsoleColor.Cyan);

    public static void WriteSuccess(string text) => WriteLine(text, ConsoleColor.Green);

    public static void WriteWarning(string text) => WriteLine(text, ConsoleColor.Yellow);
}
