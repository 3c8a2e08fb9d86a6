/*
 * Runs an interactive console dialog that asks whether the timetable shows a problem and, if so,
 * collects three free-text answers into a SupportRequest. A second prompt decides whether to send
 * it. If sending, every file in the export directory, plus the Untis file when it exists, is
 * zipped and attached as raw bytes before PortalClient posts the request.
 */
using System.IO.Compression;
using System.Text;
using Microsoft.Extensions.Configuration;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;

namespace UntisProvider;

public static class Support
{
    public static async Task<bool> InformAboutError(Options options, string directory)
    {
        // The prompt has a seven-second timeout, and its result is what the method returns,
        // whether or not a request is later sent.
        var informSupport = await ConsoleHelper.Choice("Gibt es ein Problem mit dem Stundenplan in MNSpro Cloud? [j/N]",
            'j', 'n',
            TimeSpan.FromSeconds(7));
        if (informSupport)
        {
            var supportRequest = new SupportRequest();

            ColorConsole.WriteSuccess("An welchem Tag besteht das Problem? ");
            supportRequest.Occurence = Console.ReadLine();

            ColorConsole.WriteSuccess("Welche Klasse, Kurs oder Person bekommt etwas falsches angezeigt?");
            supportRequest.Affected = Console.ReadLine();

            ColorConsole.WriteSuccess("Was ist falsch und wie sollte es Ihrer Meinung nach korrekt sein?");
            supportRequest.Reason = Console.ReadLine();

            Console.WriteLine();
            ColorConsole.WriteSuccess("Sollen die Untis Rohdaten inkl. ihrer Angaben an BelteNor zur");
            ColorConsole.WriteSuccess("Überprüfung geschickt werden?");
            Console.WriteLine();
            ColorConsole.WriteSuccess("Wir werden die Daten für maximal 14 Tage speichern und Ihnen auf die");
            // Choice is called here with 'n' first and its result negated, so the request is sent
            // only when this call returns false.
            if (!await ConsoleHelper.Choice("hinterlegte Mailadresse für Import Probleme antworten. [J/n]", 'n', 'j',
                    TimeSpan.FromSeconds(10)))
            {
                try
                {
                    // The archive gets a GUID name inside the same directory it packs.
                    var archivePath = Path.Combine(directory, Guid.NewGuid().ToString());

                    // ToList materialises the file list before ZipFile.Open creates the archive,
                    // so the new archive file is never packed into itself; the Where drops the
                    // null that stands in for a missing or blank Untis file path.
                    List<string?> entries = Directory.GetFiles(directory)
                        .Append(!string.IsNullOrWhiteSpace(options.UntisFileLocation) &&
                                File.Exists(options.UntisFileLocation)
                            ? options.UntisFileLocation
                            : null)
                        .Where(file => file != null)
                        .ToList();
                    using (ZipArchive archive = ZipFile.Open(archivePath, ZipArchiveMode.Create))
                    {
                        foreach (var file in entries)
                        {
                            archive.CreateEntryFromFile(file, Path.GetFileName(file));
                        }
                    }

                    supportRequest.RawData = File.ReadAllBytes(archivePath);
                }
                catch (Exception e)
                {
                    // On any failure while collecting or zipping, the request still goes out,
                    // carrying the exception type and message as UTF-8 text instead of the
                    // archive.
                    var content = e.GetType().Name + ": " + e.Message;

                    supportRequest.RawData = Encoding.UTF8.GetBytes(content);
                }

                // The client is built from the configured base path, API key, program version and
                // HTTP timeout for this single send.
                await PortalClient.Create(options.BasePath, options.ApiKey
                        , Program.GetVersion(),
                        options.HttpTimeout)
                    .Send(supportRequest);

                ColorConsole.Write(DateTime.Now.ToString(), ConsoleColor.DarkCyan);
                ColorConsole.WriteSuccess(" Successfully sent support request.");
            }
        }

        return informSupport;
    }
}
