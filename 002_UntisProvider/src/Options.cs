using System.ComponentModel;

namespace UntisProvider;

/// <summary>
/// Unset settings keep language defaults: Separator is '\0', HttpTimeout and MinimumGapForBreaks
/// are zero and DaysOffset is 0. Only TextQualifier has its own default, a double quote. Members
/// marked PasswordPropertyText are masked in console output.
/// </summary>
public class Options
{
    /// <summary>
    /// These stay null until the setters run, and the setters normalise every value assigned.
    /// </summary>
    private string _encoding = null!;
    private string _timeZone = null!;

    /// <summary>
    ///     Gets or sets a value indicating whether debugging shall be used.
    /// </summary>
    public bool Debug { get; set; }

    /// <summary>
    ///     Gets or sets a directory from where to send export files instead of exporting the data from untis.
    /// </summary>
    public string? SendExistingExportFilesFrom { get; set; }

    /// <summary>
    ///     Gets or sets the api key for the untis portal interface.
    /// </summary>
    public string? ApiKey { get; set; }

    /// <summary>
    ///     Gets or sets the offset in days for next week schedule.
    /// </summary>
    public int DaysOffset { get; set; }

    /// <summary>
    ///     Gets or sets the encoding to use for untis csv files and native untis export.
    /// </summary>
    public string Encoding
    {
        get => _encoding;
        set => _encoding = UseCorrectEncodingName(value);
    }

    /// <summary>
    ///     Gets or sets the absolute file location of untis file `gpu001.txt`.
    /// </summary>
    public string? UntisFileLocation { get; set; }

    /// <summary>
    ///     Gets or sets the absolute file location of the untis executable.
    /// </summary>
    public string? UntisExeLocation { get; set; }

    /// <summary>
    ///     Gets or sets the database username to access the untis database.
    /// </summary>
    public string? UntisDatabaseUsername { get; set; }

    /// <summary>
    ///     Gets or sets the database password to access the untis database.
    /// </summary>
    [PasswordPropertyText(true)]
    public string? UntisDatabasePassword { get; set; }

    /// <summary>
    ///     Gets or sets the school number to load from the untis database.
    /// </summary>
    public string? UntisDatabaseSchoolNumber { get; set; }

    /// <summary>
    ///     Gets or sets the school year to load from the untis database.
    /// </summary>
    public string? UntisDatabaseSchoolYear { get; set; }

    /// <summary>
    ///     Gets or sets the schema version of the untis database to use.
    /// </summary>
    public string? UntisDatabaseVersion { get; set; }

    /// <summary>
    ///     Gets or sets the text qualifier used in csv files.
    /// </summary>
    public char TextQualifier { get; set; } = '"';

    /// <summary>
    ///     Gets or sets the timeout for http requests.
    /// </summary>
    public TimeSpan HttpTimeout { get; set; }

    /// <summary>
    ///     Gets or sets the base path for the target api.
    /// </summary>
    public string? BasePath { get; set; }

    /// <summary>
    ///     Gets or sets the field separator for csv files.
    /// </summary>
    public char Separator { get; set; }

    /// <summary>
    ///     Gets or sets the minimum gap between lesson-entries for break-entries to be created.
    /// </summary>
    public TimeSpan MinimumGapForBreaks { get; set; }

    /// <summary>
    ///     Gets or sets the name format for breaks (pauses).
    /// </summary>
    public string? BreakNameFormat { get; set; }

    /// <summary>
    ///     Gets or sets the absolute file location of the teacher mapping csv file.
    /// </summary>
    public string? TeacherMappingFileLocation { get; set; }

    /// <summary>
    ///     Gets or sets the time-zone of the school.
    /// </summary>
    public string TimeZone
    {
        get => _timeZone;
        set => _timeZone = UseCorrectTimeZoneName(value);
    }

    private static string UseCorrectTimeZoneName(string value)
    {
        StringComparer comparer = StringComparer.OrdinalIgnoreCase;
        var zones = TimeZoneInfo.GetSystemTimeZones();
        // Matching is case-insensitive, tried against Id, then standard, daylight and display
        // name. An unmatched value silently becomes the machine's local zone, so the stored value
        // is always a system zone Id.
        TimeZoneInfo? timeZone = zones.FirstOrDefault(zone => comparer.Equals(zone.Id, value)) ??
                                 zones.FirstOrDefault(zone => comparer.Equals(zone.StandardName, value)) ??
                                 zones.FirstOrDefault(zone => comparer.Equals(zone.DaylightName, value)) ??
                                 zones.FirstOrDefault(zone => comparer.Equals(zone.DisplayName, value)) ??
                                 TimeZoneInfo.Local;
        return timeZone.Id;
    }

    private static string UseCorrectEncodingName(string encoding)
    {
        // Null, empty and "ansi" in any case become "iso-8859-1"; for example "ANSI" gives
        // "iso-8859-1" and "utf-8" stays "utf-8". Other names pass through unchecked.
        return !string.IsNullOrEmpty(encoding) && !StringComparer.OrdinalIgnoreCase.Equals(encoding, "ansi")
            ? encoding
            : "iso-8859-1";
    }
}
