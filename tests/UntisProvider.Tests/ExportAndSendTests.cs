/*
 * Exercises the two ways the provider obtains Untis export files, and the HTTP client that uploads
 * a period. The file and database tests run an executable in the test folder and set DaysOffset so
 * the export starts on a fixed day whatever today is. They then inspect the dated subfolders
 * written into a fresh temporary directory. The client test opens a local HttpListener, answers
 * the single request with 200, and checks the request's path, headers and JSON body.
 */
using System.Net;
using System.Net.Sockets;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using Xunit;

namespace UntisProvider.Tests;

public class ExportAndSendTests
{
    /// <summary>
    /// Settings shared by both export tests. Each test adds the file or database fields it needs,
    /// so a new object is built on every call rather than shared.
    /// </summary>
    private static Options UntisOptions() => new()
    {
        UntisExeLocation = Path.Combine(TestFiles.Untis, "untis"),
        Encoding = "ansi",
        Separator = ',',
        TimeZone = "Europe/Berlin",
    };

    [Fact]
    public void FileExportWalksBothPeriodsFromTheOffsetDate()
    {
        var options = UntisOptions();
        options.UntisFileLocation = Path.Combine(TestFiles.Untis, "school.gpn");
        // DaysOffset counts whole days from today, so subtracting today makes the export start on
        // the same fixed day on every run; the asserted folder names depend on this.
        options.DaysOffset = (new DateTime(2027, 1, 11) - DateTime.Today).Days;
        var directory = Directory.CreateTempSubdirectory("UntisProviderTests").FullName;

        UntisFile.InvokeFromFileExport(directory, options);

        var folders = Directory.GetDirectories(directory).Order().ToList();
        // Two folders show that the export went on into a second period after the first. Ordering
        // keeps the check independent of the order in which the file system lists directories.
        Assert.Equal(["20270111", "20270201"], folders.Select(Path.GetFileName));
        var mapper = UntisMapperProfile.CreateMapper();
        var first = Program.ReadPeriod(folders[0], options, mapper);
        var second = Program.ReadPeriod(folders[1], options, mapper);
        // The first folder has no holiday file, yet its period still carries holidays, so
        // ReadPeriod gets them from somewhere other than that file.
        Assert.False(File.Exists(Path.Combine(folders[0], UntisFile.Holidays)));
        Assert.Equal(["Herbstferien", "Weihnachtsferien"], first.Holidays.Select(holiday => holiday.Name));
        Assert.Equal(["Osterferien", "Pfingstferien"], second.Holidays.Select(holiday => holiday.Name));
        Assert.Contains(second.Teachers, teacher => teacher.LastName == "Weiß");
    }

    [Fact]
    public void DatabaseExportNeedsTheSchoolNumberAndChoosesTheSchoolByIt()
    {
        var options = UntisOptions();
        options.UntisDatabaseUsername = "admin";
        options.UntisDatabasePassword = "secret";
        options.UntisDatabaseSchoolYear = "2026-2027";
        options.UntisDatabaseVersion = "1";
        var directory = Directory.CreateTempSubdirectory("UntisProviderTests").FullName;

        // Every other database field is set, so the refusal comes from the missing school number
        // alone, and the exception names that option.
        var refusal = Assert.Throws<ArgumentNullException>(() => UntisFile.InvokeFromDatabaseExport(directory, options));
        Assert.Equal(nameof(Options.UntisDatabaseSchoolNumber), refusal.ParamName);

        options.UntisDatabaseSchoolNumber = "4711";
        options.DaysOffset = (new DateTime(2027, 3, 1) - DateTime.Today).Days;
        UntisFile.InvokeFromDatabaseExport(directory, options);

        var folder = Assert.Single(Directory.GetDirectories(directory));
        Assert.Equal("20270301", Path.GetFileName(folder));
        // Twelve is the number of files the database export leaves in its one period folder.
        Assert.Equal(12, Directory.GetFiles(folder).Length);
    }

    [Fact]
    public async Task PortalClientSendsTheApiKeyAndTheVersion()
    {
        // Binding TcpListener to port 0 asks the system for a free port. The port is then released
        // and handed to HttpListener, which cannot choose a free port itself.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        using var server = new HttpListener();
        server.Prefixes.Add($"http://127.0.0.1:{port}/");
        server.Start();

        // Send is started before the server waits, so the request is already in flight when
        // GetContextAsync returns. It is awaited only after the response is closed; otherwise it
        // would wait for a reply that never comes.
        var sending = PortalClient.Create($"http://127.0.0.1:{port}/", "secret", new Version(1, 2, 3, 4),
            TimeSpan.FromSeconds(10)).Send(new PlannedPeriod { TimeZone = "Europe/Berlin" });
        var context = await server.GetContextAsync();
        var body = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
        context.Response.StatusCode = 200;
        context.Response.Close();
        await sending;

        Assert.Equal("/classRegister/timeTable", context.Request.Url!.AbsolutePath);
        Assert.Equal("ApiKey secret", context.Request.Headers["Authorization"]);
        // The user agent joins a fixed product name with all four parts of the version passed to
        // Create.
        Assert.Equal("TimeTableProvider/1.2.3.4", context.Request.Headers["User-Agent"]);
        Assert.Contains("\"TimeZone\":\"Europe/Berlin\"", body);
    }
}
