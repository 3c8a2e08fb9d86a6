using System.Text.RegularExpressions;

// untis omogeneously prefixes its ids
// but additionally some external systems want those ids non prefixed (ms 365, ldap ...)
// as workaround we manually prefix and deprefix ids.
namespace UntisProvider;

/// <summary>
/// Adds and strips two-letter id prefixes so ids can be passed to external systems without them.
/// </summary>
internal static class UntisPrefix
{
    public const string Class = "CL_";
    public const string Lesson = "LS_";
    public const string Room = "RM_";
    public const string Subject = "SU_";
    public const string Teacher = "TR_";
    private static readonly Regex _PrefixDetector = new Regex(@"^[a-zA-Z]{2}_");

    public static string AddIfNeeded(string prefix, object value)
    {
        var s = value?.ToString();
        return string.IsNullOrWhiteSpace(s) ? s : prefix + value;
    }

    /// <summary>
    /// Strips any two letters plus underscore at the start, not only the constants here, so "AB_1"
    /// becomes "1".
    /// </summary>
    public static string RemoveIfNeeded(object value)
    {
        var s = value?.ToString();
        return string.IsNullOrWhiteSpace(s) ? s : _PrefixDetector.Replace(s, string.Empty);
    }
}
