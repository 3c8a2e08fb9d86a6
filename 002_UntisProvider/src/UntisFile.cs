/*
 * Drives the Untis executable to export timetable data and reads the exported files back. Both
 * Invoke methods validate their inputs first. They then call DetermineAvailablePeriods, which runs
 * the executable once per date to export untis.xml and walks forward from period to period. For
 * each period found, InvokeExport runs the executable once per entry of UntisTypeToFileMappings
 * into a yyyyMMdd subfolder, following the dictionary's sorted order. That static dictionary is
 * the shared state: it maps each record type to its file name, description and export predicate,
 * and the two Read methods use it to locate files. Read deserializes untis.xml, and Read<T> parses
 * a GPU text file with a given separator, qualifier and encoding.
 */
#nullable enable
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Enbrea.Csv;
using Enbrea.Untis.Gpu;
using UntisProvider.Properties;
using UntisProvider.UntisFixes;
using UntisProvider.Xml;

namespace UntisProvider;

public static class UntisFile
{
    /// <summary>
    /// Text file names follow the GPUnnn.TXT shape; GenerateExpParameter takes the three digits
    /// after "GPU" to build the /expnnn switch, so new names must keep that shape.
    /// </summary>
    public static readonly string Absences = "GPU013.TXT";
    public static readonly string Classes = "GPU003.TXT";
    public static readonly string Holidays = "GPU018.TXT";
    public static readonly string Lessons = "GPU002.TXT";
    public static readonly string LessonTime = "GPU001.TXT";
    public static readonly string Rooms = "GPU005.TXT";
    public static readonly string Students = "GPU010.TXT";
    public static readonly string Subjects = "GPU006.TXT";
    public static readonly string Substitutions = "GPU014.TXT";
    public static readonly string Supervisions = "GPU009.TXT";
    public static readonly string Teachers = "GPU004.TXT";
    public static readonly string Xml = "untis.xml";
    private const string TextFileExtension = ".TXT";

    // The dictionary must be ordered because the order of the export should have an influence on the export and the filter.
    private static readonly IReadOnlyDictionary<Type, UntisFileDescription> UntisTypeToFileMappings =
        new SortedDictionary<Type, UntisFileDescription>(UntisTypeComparer.Default)
        {
            { typeof(GpuLessonTime), new UntisFileDescription(LessonTime, "LessonTime") },
            { typeof(GpuLesson), new UntisFileDescription(Lessons, "Lessons") },
            { typeof(GpuClassAix), new UntisFileDescription(Classes, "Classes") },
            { typeof(GpuTeacherAix), new UntisFileDescription(Teachers, "Teachers") },
            { typeof(GpuRoom), new UntisFileDescription(Rooms, "Rooms") },
            { typeof(GpuSubject), new UntisFileDescription(Subjects, "Subjects") },
            { typeof(GpuStudent), new UntisFileDescription(Students, "Students") },
            { typeof(GpuSubstitutionAix), new UntisFileDescription(Substitutions, "Substitutions") },
            { typeof(GpuSupervision), new UntisFileDescription(Supervisions, "Supervisions") },
            { typeof(GpuAbsence), new UntisFileDescription(Absences, "Absences") },
            // Must be read last if a filter on the Xml file should be applied.
            {
                typeof(GpuHoliday), new UntisFileDescription(Holidays, "Holidays")
                {
                    ShouldBeExported = OnlyWhenXmlHasNoHolidays
                }
            },
            // The Xml type must be imported at the end because the filter must have already been applied to all other types.
            { typeof(XmlDocument), new UntisFileDescription(Xml, "Xml") }
        };

    /// <summary>
    /// Exports from an Untis database: checks the directory, the executable and the five database
    /// settings, throwing on the first one missing, then exports each discovered period into its
    /// own subfolder.
    /// </summary>
    public static void InvokeFromDatabaseExport(string directory, Options options)
    {
        if (!Directory.Exists(directory))
        {
            throw new ArgumentException("Directory '" + directory + "' is not available.");
        }

        if (!File.Exists(options.UntisExeLocation))
        {
            throw new FileNotFoundException(null, options.UntisExeLocation);
        }

        if (string.IsNullOrEmpty(options.UntisDatabaseUsername))
        {
            throw new ArgumentNullException(nameof(options.UntisDatabaseUsername));
        }

        if (string.IsNullOrEmpty(options.UntisDatabasePassword))
        {
            throw new ArgumentNullException(nameof(options.UntisDatabasePassword));
        }

        if (string.IsNullOrEmpty(options.UntisDatabaseSchoolNumber))
        {
            throw new ArgumentNullException(nameof(options.UntisDatabaseSchoolNumber));
        }

        if (string.IsNullOrEmpty(options.UntisDatabaseSchoolYear))
        {
            throw new ArgumentNullException(nameof(options.UntisDatabaseSchoolYear));
        }

        if (string.IsNullOrEmpty(options.UntisDatabaseVersion))
        {
            throw new ArgumentNullException(nameof(options.UntisDatabaseVersion));
        }

        // For example, school number 123, school year 45 and version 1 give the data source
        // DB~123~45~1.
        var dataSource =
            $"DB~{options.UntisDatabaseSchoolNumber}~{options.UntisDatabaseSchoolYear}~{options.UntisDatabaseVersion}";
        // The credentials carry their own double quotes because the arguments are later joined
        // into one string without further escaping; MaskPassword relies on that quoted /pw= form.
        var parameters = new[]
        {
            $"/user=\"{options.UntisDatabaseUsername}\"", $"/pw=\"{options.UntisDatabasePassword}\""
        };

        foreach (var date in DetermineAvailablePeriods(options.UntisExeLocation, dataSource, directory, parameters,
                     options.Debug, options.DaysOffset))
        {
            // CreateDirectory returns the existing folder if it is already there, so rerunning
            // overwrites exports in place.
            var periodDirectory = Directory.CreateDirectory(Path.Combine(directory, date.ToString("yyyyMMdd")));

            InvokeExport(options.UntisExeLocation, dataSource, periodDirectory.FullName, new[]
            {
                $"/date={date:yyyyMMdd}",
                $"/user=\"{options.UntisDatabaseUsername}\"", $"/pw=\"{options.UntisDatabasePassword}\""
            }, options.Debug);
        }
    }

    /// <summary>
    /// Exports from an Untis file: the file path itself serves as the data source, and no
    /// credentials are passed.
    /// </summary>
    public static void InvokeFromFileExport(string directory, Options options)
    {
        if (!Directory.Exists(directory))
        {
            throw new ArgumentException("Directory '" + directory + "' is not available.");
        }

        if (!File.Exists(options.UntisFileLocation))
        {
            throw new FileNotFoundException(null, options.UntisFileLocation);
        }

        if (!File.Exists(options.UntisExeLocation))
        {
            throw new FileNotFoundException(null, options.UntisExeLocation);
        }

        foreach (var date in DetermineAvailablePeriods(options.UntisExeLocation, options.UntisFileLocation, directory,
                     Enumerable.Empty<string>(), options.Debug, options.DaysOffset))
        {
            var periodDirectory = Directory.CreateDirectory(Path.Combine(directory, date.ToString("yyyyMMdd")));

            ColorConsole.WriteWarning($"   {date:d}");
            InvokeExport(options.UntisExeLocation, options.UntisFileLocation, periodDirectory.FullName,
                new[] { $"/date={date:yyyyMMdd}" }, options.Debug);
        }
    }

    /// <summary>
    /// Carries only the file name and working directory, so debug output via ConsoleHelper shows
    /// those two values while the arguments are printed separately, with the password masked.
    /// </summary>
    private class StartInfoHelper
    {
        public static StartInfoHelper Create(ProcessStartInfo startInfo)
        {
            return new StartInfoHelper
            {
                WorkingDirectory = startInfo.WorkingDirectory,
                FileName = startInfo.FileName
            };
        }

        public string FileName { get; set; }

        public string WorkingDirectory { get; set; }
    }

    /// <summary>
    ///     Determines the validity periods that are available with the import config of Untis.
    /// </summary>
    private static IReadOnlyCollection<DateTime> DetermineAvailablePeriods(string untisExeLocation, string dataSource,
        string directory, IEnumerable<string> parameters, bool debug, int daysOffset)
    {
        // untis.xml is exported to the root of the directory, not a period subfolder, and is
        // overwritten on every probe.
        var xmlFileDescription = UntisTypeToFileMappings[typeof(XmlDocument)];
        var untisXmlLocation = Path.Combine(directory, xmlFileDescription.Filename);

        var startInfo = new ProcessStartInfo
        {
            FileName = untisExeLocation,
            WorkingDirectory = Path.GetDirectoryName(untisExeLocation),
            ArgumentList =
            {
                dataSource.Quote(),
                xmlFileDescription.GenerateExpParameter(directory),
            }
        };
        foreach (var parameter in parameters)
        {
            startInfo.ArgumentList.Add(parameter);
        }

        // Process.Start rejects a start info that has both Arguments and ArgumentList set, so the
        // list is flattened into one space-joined string and cleared; the data source is
        // pre-quoted with Quote for this reason.
        startInfo.Arguments = string.Join(" ", startInfo.ArgumentList);
        startInfo.ArgumentList.Clear();

        // The start point keeps the current time of day; only the day count is shifted.
        var now = DateTime.Now.AddDays(daysOffset);
        var commonArguments = startInfo.Arguments;

        // Periods are found by walking forward from today plus the days offset: each run exports
        // the XML for one date and jumps past the last calendar end to the next school day. The
        // loop ends as soon as a date repeats.
        var availablePeriods = new HashSet<DateTime>() { now };

        ColorConsole.WriteInfo("   " + Resources.DetermineUntisPeriods);
        do
        {
            startInfo.Arguments = commonArguments + $" /date={now:yyyyMMdd}";
            if (debug)
            {
                ConsoleHelper.OutputToConsole(StartInfoHelper.Create(startInfo), out var width, 6);
                ColorConsole.Write("      " + "Arguments".PadRight(width) + ": ", ConsoleColor.DarkCyan);
                ColorConsole.WriteLine("         " + MaskPassword(startInfo.Arguments), ConsoleColor.DarkYellow);
            }
            // The process is awaited, then WaitForFile polls up to one minute for untis.xml and
            // throws if it never appears.
            using var process = Process.Start(startInfo);
            process.WaitForExit();
            WaitForFile(untisXmlLocation, TimeSpan.FromMinutes(1));

            var xml = Read(directory);
            var calendarEntries = xml.GetCalendarEntries();
            var minStart = calendarEntries.Min(entry => entry.StartDate);
            var maxEnd = calendarEntries.Max(entry => entry.EndDate);

            ColorConsole.WriteLine($"      {now:d}: {minStart} - {maxEnd}", ConsoleColor.DarkYellow);

            // Timeslots supply the school weekdays used below; without any, the day search could
            // never find a school day, so this throws with a resource message.
            if (!(xml.Timeperiods?.Count > 0)) throw new InvalidOperationException(Resources.MissingTimeslots);

#pragma warning disable CS8602, CS8604
            // Example: if the latest calendar end is a Friday, timeslots cover Monday to Friday,
            // and Monday is no holiday, the loop steps Saturday, Sunday, Monday and stops on
            // Monday as the next probe date.
            now = maxEnd;
            var weekDays = xml.Timeperiods.Select(slot => slot.Day.AsUntisDay()).ToHashSet();
            if (debug)
            {
                Console.WriteLine();
            }

            do
            {
                now = now.AddDays(1);
            } while (!weekDays.Contains(now.DayOfWeek) || xml.IsHoliday(DateOnly.FromDateTime(now)));
        } while (availablePeriods.Add(now));

        // remove the future period that triggered the loop exit
        availablePeriods.Remove(now);

        if (!debug)
        {
            Console.WriteLine();
        }

        return availablePeriods;
    }

    /// <summary>
    /// Checks the first line of GPU001.TXT: it passes and returns null only with exactly 8
    /// separators, i.e. nine fields, and an even, non-zero qualifier count of at most 8; otherwise
    /// the line is returned so the caller can show it. For example, 8 separators and 6 qualifiers
    /// pass, while 8 separators and 0 qualifiers return the line. First throws on an empty file.
    /// </summary>
    public static string? ValidatExportConfigOnGpuLessonTime(string filesPath, char separator, char textQualifier,
        Encoding encoding)
    {
        var fileDescription = UntisTypeToFileMappings[typeof(GpuLessonTime)];
        if (!Directory.Exists(filesPath))
        {
            throw new ArgumentException("Directory '" + filesPath + "' is not available.");
        }

        var line = File.ReadLines(Path.Combine(filesPath, fileDescription.Filename), encoding).First();
        var separatorCount = line.Count(c => c == separator);
        var textQualifierCount = line.Count(c => c == textQualifier);

        return separatorCount == 8 && textQualifierCount <= 8 && textQualifierCount != 0 &&
               textQualifierCount % 2 == 0
            ? null
            : line;
    }

    /// <summary>
    /// Parses the text between the first space and the first colon, so a message such as "Row 12:
    /// bad value" yields 12; non-numeric text yields -1. The colon must follow the first space,
    /// otherwise the slice length is negative and Slice throws.
    /// </summary>
    private static int ExtractLineNumber(string message)
    {
#pragma warning disable xU2001
        var spaceIndex = message.IndexOf(' ');
        var colonIndex = message.IndexOf(':');

        var span = message.AsSpan();
        var valueText = span.Slice(spaceIndex + 1, colonIndex - spaceIndex - 1);
        if (!int.TryParse(valueText, out var value))
        {
            return -1;
        }

        return value;
#pragma warning restore xU2001
    }

    /// <summary>
    /// Runs the executable once per mapping entry, in dictionary order. Each entry gets a fresh
    /// start info that holds the quoted data source, its export switch and today's date, followed
    /// by the caller's parameters. The next export starts only after the target file exists.
    /// </summary>
    private static void InvokeExport(string untisExeLocation, string dataSource, string directory,
        IEnumerable<string> parameters, bool debug)
    {
        foreach (var (targetFile, untisFileDescription, shouldBeExported, startInfo) in UntisTypeToFileMappings.Select(
                     kvp => (
                         Path.Combine(directory, kvp.Value.Filename), kvp.Value, kvp.Value.ShouldBeExported,
#pragma warning disable xU1002
                         new ProcessStartInfo
#pragma warning restore xU1002
                         {
                             FileName = untisExeLocation,
                             WorkingDirectory = Path.GetDirectoryName(untisExeLocation),
                             ArgumentList =
                             {
                                 dataSource.Quote(),
                                 kvp.Value.GenerateExpParameter(directory), $"/date={DateTime.Now:yyyyMMdd}",
                            }
                         }
                     )))
        {
            foreach (var parameter in parameters)
            {
                startInfo.ArgumentList.Add(parameter);
            }

            // Entries whose predicate rejects the directory are skipped; for holidays the
            // predicate reads untis.xml from this same directory.
            if (!shouldBeExported.Invoke(directory))
            {
                continue;
            }

            ColorConsole.WriteInfo(string.Format(Resources.ExportUntisFile, untisFileDescription.Filename,
                untisFileDescription.Description));

            if (debug)
            {
                ConsoleHelper.OutputToConsole(StartInfoHelper.Create(startInfo), out var width, 6);
                ColorConsole.WriteInfo("      " + "Arguments".PadRight(width) + ": ");
                foreach (var argument in startInfo.ArgumentList)
                {
                    ColorConsole.WriteLine("         " + MaskPassword(argument), ConsoleColor.DarkYellow);
                }
            }

            // Flattened only after the debug listing, which prints each argument separately from
            // ArgumentList.
            startInfo.Arguments = string.Join(" ", startInfo.ArgumentList);
            startInfo.ArgumentList.Clear();

            using var process = Process.Start(startInfo);
            process.WaitForExit();

            WaitForFile(targetFile, TimeSpan.FromMinutes(1));

            // Due to separation of debugging and non-debug outputs
            if (debug)
            {
                Console.WriteLine();
            }
        }

        Console.WriteLine();
    }

    /// <summary>
    /// Replaces the value of a quoted /pw= argument, turning /pw="abc" into /pw="***"; an unquoted
    /// value is not matched.
    /// </summary>
    private static string MaskPassword(string arguments)
    {
        return Regex.Replace(arguments, "/pw=\"[^\"]*\"", "/pw=\"***\"");
    }

    /// <summary>
    /// Export predicate for the holidays file. Read throws if untis.xml is not yet in the
    /// directory, and the file is exported only when the XML lists no holidays.
    /// </summary>
    private static bool OnlyWhenXmlHasNoHolidays(string directory)
    {
        var xml = Read(directory);

        return xml.Holidays.Count == 0;
    }

    /// <summary>
    /// Polls every 500 ms against a UTC deadline. The check after the loop throws when the file is
    /// still missing, including the case where the wait ends at the deadline.
    /// </summary>
    private static void WaitForFile(string filename, TimeSpan maxWaitTime)
    {
        var exportEnds = DateTime.UtcNow + maxWaitTime;

        while (!File.Exists(filename))
        {
            if (DateTime.UtcNow >= exportEnds)
            {
                break;
            }

            // wait
            Thread.Sleep(TimeSpan.FromMilliseconds(500));
        }

        if (!File.Exists(filename))
        {
            throw new
                InvalidOperationException($"Waited {maxWaitTime.TotalSeconds} secs, but file {filename} is not available.");
        }
    }

    /// <summary>
    /// Deserializes untis.xml from the given folder with XmlSerializer; File.OpenRead throws if the
    /// file is missing.
    /// </summary>
    public static XmlDocument Read(string filesPath)
    {
        if (!UntisTypeToFileMappings.TryGetValue(typeof(XmlDocument), out var fileDescription))
        {
            throw new ArgumentException("Filename for type XmlDocument is unknown.");
        }

        var filename = Path.Combine(filesPath, fileDescription.Filename);

        using (var fileStream = File.OpenRead(filename))
        {
            var serializer = new XmlSerializer(typeof(XmlDocument));
            return (XmlDocument)serializer.Deserialize(fileStream);
        }
    }

    /// <summary>
    /// The type must have an entry in UntisTypeToFileMappings, and the directory and file must
    /// exist; each check throws before any parsing starts. Records are parsed by an Enbrea
    /// GpuReader over a CsvReader configured with the caller's separator and qualifier.
    /// </summary>
    public static List<T> Read<T>(string filesPath, char separator, char textQualifier, Encoding encoding)
        where T : GpuRecord
    {
        if (!UntisTypeToFileMappings.TryGetValue(typeof(T), out var fileDescription))
        {
            throw new ArgumentException("Filename for type " + typeof(T).Name + " is unknown.");
        }

        if (!Directory.Exists(filesPath))
        {
            throw new ArgumentException("Directory '" + filesPath + "' is not available.");
        }

        var filename = Path.Combine(filesPath, fileDescription.Filename);
        if (!File.Exists(filename))
        {
            throw new FileNotFoundException(null, filename);
        }

        using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
        using (var streamReader = new StreamReader(fileStream, encoding))
        {
            var csvReader = new CsvReader(streamReader)
            {
                Configuration = { Separator = separator, Quote = textQualifier }
            };

            var gpuReader = new GpuReader<T>(csvReader);
            try
            {
                var rawEntries = gpuReader.Read();

                // Materialising inside the try keeps enumeration, and any parse error it raises,
                // within the open stream and the catch.
                return rawEntries.ToList();
            }
            catch (CsvParserException exception)
            {
                var lineNumber = ExtractLineNumber(exception.Message);
                var line = File.ReadLines(filename).Skip(lineNumber - 1).First();
                throw new CsvParserException(
                    Path.GetFileName(filename) + " " + fileDescription.Description + " " + exception.Message +
                    Environment.NewLine + line);
            }
        }
    }
}
