/*
 * Wraps non-empty strings in a quote character after trimming that character from both ends, so
 * quotes never double; null or empty input returns unchanged.
 */
namespace UntisProvider;

internal static class StringExtensions
{
    public static string Quote(this string source)
    {
        return Quote(source, '\"');
    }

    public static string Quote(this string source, char quoteChar)
    {
        if (string.IsNullOrEmpty(source))
        {
            return source;
        }

        return $"{quoteChar}{source.Trim(quoteChar)}{quoteChar}";
    }
}
