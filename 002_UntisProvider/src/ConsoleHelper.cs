/*
 * Shows a yes/no prompt with a live countdown, and prints an object's readable members as aligned
 * name/value lines in colour through ColorConsole. Member names are looked up in the resource
 * strings and fall back to the raw member name. Values of members marked as password text are
 * masked.
 */
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using UntisProvider.Properties;

namespace UntisProvider;

internal static class ConsoleHelper
{
    /// <summary>
    ///     Starts a timeout with a simple console interface as interactive input with yes/no choice.
    /// </summary>
    /// <param name="question">The question which the user can answer with yes or no.</param>
    /// <param name="yesAnswer">The character indicating yes.</param>
    /// <param name="noAnswer">The character indicating no.</param>
    /// <param name="timeout">The timeout time after which "no" is returned.</param>
    /// <returns>True if the given answer was yes.</returns>
    public static async Task<bool> Choice(string question, char yesAnswer, char noAnswer, TimeSpan timeout)
    {
        // The three trailing spaces reserve room for the countdown, which each pass overwrites by
        // backspacing two characters.
        ColorConsole.Write(question + "   ", ConsoleColor.Green);
        var start = DateTime.UtcNow;
        var end = start.Add(timeout);

        var yes = false;
        do
        {
            // The cast truncates, so 9.8 seconds left shows as 09.
            var remaining = end - DateTime.UtcNow;
            Console.Write($"\b\b{(int)remaining.TotalSeconds:00}");

            // The key is polled every 250 ms; because this is a do-while, even a zero timeout
            // shows the prompt and checks for a key once.
            await Task.Delay(TimeSpan.FromMilliseconds(250));

            if (Console.KeyAvailable)
            {
                var pressedKey = Console.ReadKey(true);
                // Any key ends the wait, but only the yes character, in either case, counts as
                // yes; every other key counts as no.
                yes = StringComparer.OrdinalIgnoreCase.Equals(pressedKey.KeyChar.ToString(), yesAnswer.ToString());
                break;
            }
        } while (end > DateTime.UtcNow);

        Console.WriteLine($"\b\b{(yes ? yesAnswer : noAnswer)}   ");
        Console.WriteLine();

        return yes;
    }

    public static void OutputToConsole<T>(T source)
    {
        OutputToConsole(source, maxNameLength: out _, indentation: 0);
    }

    public static void OutputToConsole<T>(T source, out int maxNameLength, int indentation = 0)
    {
        // Reflects over the declared type T, not the runtime type of source; public fields are
        // used only when T has no readable properties.
        IEnumerable<MemberInfo> properties = typeof(T).GetProperties().Where(prop => prop.CanRead);
        if (!properties.Any())
        {
            properties = typeof(T).GetFields();
        }

        // The width is computed before the null check, so callers get the column width even for a
        // null source, which prints nothing.
        maxNameLength = properties.Aggregate(0,
            (max, prop) => Math.Max(GetPropertyName(prop.Name).Length, max));

        if (source is null)
        {
            return;
        }

        foreach (MemberInfo info in properties)
        {
            string propertyName = GetPropertyName(info.Name).PadRight(maxNameLength);
            object? propertyValue = GetObjectValue(source, info);

            string description = propertyValue?.ToString() ?? "null";
            if (propertyValue is ICollection collection)
            {
                // A collection shows its count, right-aligned in six characters, instead of its
                // ToString text.
                description = $"{collection.Count,6} {Resources.Entries}";
            }

            ColorConsole.Write(new string(' ', indentation) + propertyName + ": ", ConsoleColor.DarkCyan);
            ColorConsole.WriteLine(description, ConsoleColor.DarkYellow);
        }
    }

    private static object? GetObjectValue(object source, MemberInfo info)
    {
        object? objectValue = (info switch
        {
            PropertyInfo propertyInfo => propertyInfo.GetValue(source),
            FieldInfo fieldInfo => fieldInfo.GetValue(source),
            _ => throw new ArgumentException($"Given memberInfo is of unkown type {info.GetType()}", nameof(info))
        });

        // Non-blank strings on members marked PasswordPropertyText(true), such as the database
        // password in Options, are replaced by asterisks; null or blank values are shown
        // unchanged.
        bool shouldBeHidden = info.GetCustomAttribute<PasswordPropertyTextAttribute>()?.Password ?? false;
        return shouldBeHidden && objectValue is string text && !string.IsNullOrWhiteSpace(text)
            ? "********"
            : objectValue;
    }

    private static string GetPropertyName(string name)
    {
        return Resources.ResourceManager.GetString(name) ?? name;
    }
}
