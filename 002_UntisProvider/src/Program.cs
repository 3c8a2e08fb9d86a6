/*
 * Builds the options from appsettings.json in the program's folder, with command-line arguments
 * overriding it, and gets a folder of dated export subfolders, either an existing one or a fresh
 * Untis export. Each subfolder is read and mapped into one PlannedPeriod, and the periods are
 * merged into a single period with the configured time zone. If a mapping file is configured,
 * teacher ids and mails are then rewritten, and the result is posted to the portal. Any failure
 * prints one red line and returns 1 before anything is sent. After a successful send,
 * Support.InformAboutError runs only on an interactive console, and the program returns 0.
 */
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.Json;
using AutoMapper;
using CsvHelper;
using Enbrea.Untis.Gpu;
using Microsoft.Extensions.Configuration;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using RestEase;
using UntisProvider.Comparer;
using UntisProvider.UntisFixes;

namespace UntisProvider;

/// <summary>
/// Exports the timetable from Untis, or takes an existing export, and sends it to the portal as one
/// planned period.
/// </summary>
public static class Program
{
    /// <summary>
    /// The assembly version goes to PortalClient.Create together with the base path, key and
    /// timeout.
    /// </summary>
    public static Version GetVersion() => Assembly.GetExecutingAssembly().GetName().Version!;

    public static async Task<int> Main(string[] args)
    {
        var options = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile("appsettings.json")
            .AddCommandLine(args)
            .Build()
            .Get<Options>()!;
        ConsoleHelper.OutputToConsole(options);
        Console.WriteLine();

        List<string> folders;
        try
        {
            // The yyyyMMdd names sort by date, for example 20240205 before 20240902, so
            // folders.First() below is the earliest period and Combine sees the periods in date
            // order.
            folders = Directory.GetDirectories(Export(options)).Order().ToList();
            var mapper = UntisMapperProfile.CreateMapper();
            // ToList reads every folder before Combine, so one unreadable folder stops the whole
            // run and nothing is sent.
            var plannedPeriod = Combine(folders.Select(folder => ReadPeriod(folder, options, mapper)).ToList(),
                options.TimeZone);
            if (!string.IsNullOrEmpty(options.TeacherMappingFileLocation))
            {
                // The mapping runs on the merged lists, so each teacher is rewritten once and not
                // per period.
                ApplyTeacherMapping(plannedPeriod, options.TeacherMappingFileLocation);
            }

            ConsoleHelper.OutputToConsole(plannedPeriod);

            await PortalClient.Create(options.BasePath, options.ApiKey, GetVersion(), options.HttpTimeout)
                .Send(plannedPeriod);
            ColorConsole.Write(DateTime.Now.ToString(), ConsoleColor.DarkCyan);
            ColorConsole.WriteSuccess(" Successfully sent the timetable.");
        }
        catch (ApiException exception)
        {
            // For a 401 answer whose body is {"message":"The api key is missing or wrong."}, this
            // prints "401 Unauthorized: The api key is missing or wrong.".
            ColorConsole.WriteLine($"{(int)exception.StatusCode} {exception.StatusCode}: {ReadErrorMessage(exception.Content)}",
                ConsoleColor.Red);
            return 1;
        }
        catch (Exception exception)
        {
            // AutoMapper wraps what a map throws; the code's own message is the innermost one.
            ColorConsole.WriteLine((exception is AutoMapperMappingException { InnerException: not null }
                ? exception.GetBaseException()
                : exception).Message, ConsoleColor.Red);
            return 1;
        }

        if (!Console.IsInputRedirected)
        {
            await Support.InformAboutError(options, folders.First());
        }

        return 0;
    }

    /// <summary>
    /// Returns the folder that holds one yyyyMMdd folder per validity period.
    /// </summary>
    internal static string Export(Options options)
    {
        // A given folder is used as it is: no Untis export runs and no temporary folder is made.
        if (!string.IsNullOrEmpty(options.SendExistingExportFilesFrom))
        {
            return options.SendExistingExportFilesFrom;
        }

        // Each run gets a new folder under the system temp path, with a name starting
        // "UntisProvider".
        var directory = Directory.CreateTempSubdirectory("UntisProvider").FullName;
        // A database user name picks the database export; without one, the file export is used.
        if (!string.IsNullOrEmpty(options.UntisDatabaseUsername))
        {
            UntisFile.InvokeFromDatabaseExport(directory, options);
        }
        else
        {
            UntisFile.InvokeFromFileExport(directory, options);
        }

        return directory;
    }

    /// <summary>
    /// Reads and maps the export files of one validity period.
    /// </summary>
    internal static PlannedPeriod ReadPeriod(string folder, Options options, IMapper mapper)
    {
        var encoding = Encoding.GetEncoding(options.Encoding);
        // The lesson-time file is checked before any GPU file is read, so a wrong separator or
        // qualifier fails with the offending line instead of with misread columns.
        var invalidLine =
            UntisFile.ValidatExportConfigOnGpuLessonTime(folder, options.Separator, options.TextQualifier, encoding);
        if (invalidLine != null)
        {
            throw new InvalidOperationException(
                $"{UntisFile.LessonTime} is not separated by {options.Separator} with the text qualifier {options.TextQualifier}:{Environment.NewLine}{invalidLine}");
        }

        // Every GPU file of the folder is read with the same separator, qualifier and encoding and
        // mapped to the destination list.
        List<TDestination> Read<TSource, TDestination>() where TSource : GpuRecord =>
            mapper.Map<List<TDestination>>(UntisFile.Read<TSource>(folder, options.Separator, options.TextQualifier, encoding));

        var xml = UntisFile.Read(folder);
        // The slots are mapped once and used twice. The supervision map gets this list through
        // Items["timeTable"], without the breaks that AddBreaks adds to its own result.
        var timeTable = mapper.Map<List<TimeTableSlot>>(xml.Timeperiods);
        return new PlannedPeriod
        {
            TimeTable = AddBreaks(timeTable, options),
            Lessons = mapper.Map<List<Lesson>>(xml.GetCalendarEntries()),
            Holidays = File.Exists(Path.Combine(folder, UntisFile.Holidays))
                ? Read<GpuHoliday, Holiday>()
                : mapper.Map<List<Holiday>>(xml.Holidays),
            Rooms = Read<GpuRoom, Room>(),
            Teachers = Read<GpuTeacherAix, Teacher>(),
            Courses = Read<GpuSubject, Course>(),
            Classes = Read<GpuClassAix, Class>(),
            Substitutions = Read<GpuSubstitutionAix, Substitution>(),
            Events = Read<GpuAbsence, Event>(),
            Supervisions = mapper.Map<List<Supervision>>(
                UntisFile.Read<GpuSupervision>(folder, options.Separator, options.TextQualifier, encoding),
                mappingOptions => mappingOptions.Items["timeTable"] = timeTable),
        };
    }

    /// <summary>
    /// Joins the periods' lists, each made distinct by its comparer; lessons are joined as they are.
    /// </summary>
    internal static PlannedPeriod Combine(IReadOnlyList<PlannedPeriod> periods, string timeZone)
    {
        // Distinct keeps the first of equal items, and the periods arrive in date order, so the
        // earliest period's copy wins. Lessons skip this, so every period keeps all its lessons.
        List<T> Join<T>(Func<PlannedPeriod, IEnumerable<T>> list, IEqualityComparer<T> comparer) =>
            periods.SelectMany(list).Distinct(comparer).ToList();

        return new PlannedPeriod
        {
            TimeTable = Join(period => period.TimeTable, TimeTableSlotEqualityComparer.Default),
            Lessons = periods.SelectMany(period => period.Lessons).ToList(),
            Holidays = Join(period => period.Holidays, HolidayEqualityComparer.Default),
            Rooms = Join(period => period.Rooms, RoomEqualityComparer.Default),
            Teachers = Join(period => period.Teachers, TeacherEqualityComparer.Default),
            Courses = Join(period => period.Courses, CourseEqualityComparer.Default),
            Classes = Join(period => period.Classes, ClassEqualityComparer.Default),
            Substitutions = Join(period => period.Substitutions, SubstitutionEqualityComparer.Default),
            Events = Join(period => period.Events, EventEqualityComparer.Default),
            Supervisions = Join(period => period.Supervisions, SupervisionEqualityComparer.Default),
            TimeZone = timeZone,
        };
    }

    /// <summary>
    /// Adds a break slot for every gap of at least MinimumGapForBreaks between two slots of a day.
    /// </summary>
    internal static List<TimeTableSlot> AddBreaks(List<TimeTableSlot> timeTable, Options options)
    {
        // Zero or a negative gap turns breaks off, and the input list itself is returned.
        if (options.MinimumGapForBreaks <= TimeSpan.Zero)
        {
            return timeTable;
        }

        // The slots are sorted by day, start and end, and each slot is paired with the next. With
        // a 15-minute minimum, Monday 08:00–08:45 followed by 09:00–09:45 gives a break from 08:45
        // to 09:00, named by BreakNameFormat from the two slot names as {0} and {1}. Pairs on
        // different days, or overlapping slots with a negative gap, give no break.
        var slots = timeTable.Order(TimeTableSlotComparer.Default).ToList();
        var breaks = slots.Zip(slots.Skip(1))
            .Where(pair => pair.First.Day == pair.Second.Day &&
                           pair.Second.Start - pair.First.End >= options.MinimumGapForBreaks)
            .Select(pair => new TimeTableSlot
            {
                Day = pair.First.Day,
                Start = pair.First.End,
                End = pair.Second.Start,
                Name = string.Format(options.BreakNameFormat, pair.First.Name, pair.Second.Name),
            });
        // The original slots keep their order, and the breaks are appended after them.
        return timeTable.Concat(breaks).ToList();
    }

    /// <summary>
    /// Gives the teachers and lessons of a mapping file's rows their desired id and mail; an empty
    /// desired value keeps what was there.
    /// </summary>
    internal static void ApplyTeacherMapping(PlannedPeriod plannedPeriod, string fileLocation)
    {
        using var reader = new StreamReader(fileLocation);
        // CsvHelper takes its default delimiter from the culture's list separator, which for
        // German is ';'.
        using var csv = new CsvReader(reader, CultureInfo.GetCultureInfo("de"));
        csv.Context.RegisterClassMap<TeacherMappingMap>();
        // ToList parses the whole file first, so a malformed row throws before any teacher is
        // changed. The rows are applied in file order, so a later row whose Id or Mail equals an
        // earlier row's desired value also matches the teachers that row changed.
        foreach (var mapping in csv.GetRecords<TeacherMapping>().ToList())
        {
            // A teacher matches by its current id or its current mail, whichever row field fits.
            foreach (var teacher in plannedPeriod.Teachers.Where(teacher =>
                         teacher.Id == mapping.Id || teacher.MailAddress == mapping.Mail))
            {
                teacher.Id = string.IsNullOrEmpty(mapping.DesiredId) ? teacher.Id : mapping.DesiredId;
                teacher.MailAddress = string.IsNullOrEmpty(mapping.DesiredMail) ? teacher.MailAddress : mapping.DesiredMail;
            }

            // Lessons are matched only by mail, and only the mail is rewritten. A desired id does
            // not reach lessons.
            foreach (var lesson in plannedPeriod.Lessons.Where(lesson => lesson.TeacherMail == mapping.Mail))
            {
                lesson.TeacherMail = string.IsNullOrEmpty(mapping.DesiredMail) ? lesson.TeacherMail : mapping.DesiredMail;
            }
        }
    }

    /// <summary>
    /// Reads the portal's "message" from an error body, or returns the body as it is.
    /// </summary>
    private static string? ReadErrorMessage(string? content)
    {
        try
        {
            // A null body becomes "", which fails to parse and so returns null. A JSON null, or a
            // body without a message, returns the body itself.
            return JsonSerializer.Deserialize<ApiErrorMessage>(content ?? string.Empty)?.Message ?? content;
        }
        catch (JsonException)
        {
            return content;
        }
    }
}
