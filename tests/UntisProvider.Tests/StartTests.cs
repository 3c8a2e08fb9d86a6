/*
 * Covers steps Program applies around reading a period. These are rewriting teacher ids and mail
 * addresses from a CSV mapping file, the exit code and message of a full run that a mapping error
 * stops, and inserting breaks into the gaps of a time table.
 */
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using Xunit;

namespace UntisProvider.Tests;

public class StartTests
{
    [Fact]
    public void TeacherMappingChangesTheTeachersIdAndMailAndTheLessonsMail()
    {
        var plannedPeriod = new PlannedPeriod
        {
            Teachers =
            [
                new Teacher { Id = "TR_Mul", MailAddress = "anna@old.example" },
                new Teacher { Id = "TR_Kle", MailAddress = "clara@old.example" },
            ],
            Lessons = [new Lesson { TeacherMail = "anna@old.example" }, new Lesson { TeacherMail = "clara@old.example" }],
        };
        // The first row matches the teacher whose Id is given and sets both a new mail and a new
        // id. The second row has an empty Id and an empty DesiredMail, yet its teacher still gets
        // the new id and keeps the old mail.
        var file = Path.Combine(TestFiles.NewFolder(("mapping.csv",
            "Id;Mail;DesiredMail;DesiredId\r\nTR_Mul;anna@old.example;anna@new.example;TR_AMueller\r\n;clara@old.example;;TR_CKlein\r\n")), "mapping.csv");

        Program.ApplyTeacherMapping(plannedPeriod, file);

        Assert.Equal([("TR_AMueller", "anna@new.example"), ("TR_CKlein", "clara@old.example")],
            plannedPeriod.Teachers.Select(teacher => (teacher.Id, teacher.MailAddress)));
        // Lessons refer to teachers by mail, so a changed mail has to carry over into each lesson,
        // and an unchanged one stays as it was.
        Assert.Equal(["anna@new.example", "clara@old.example"], plannedPeriod.Lessons.Select(lesson => lesson.TeacherMail));
    }

    [Fact]
    public async Task ARunStoppedByAMapShowsTheCodesOwnMessage()
    {
        var export = Directory.CreateTempSubdirectory("UntisProviderTests").FullName;
        // The folder's digits name the period, and the example files of the first period are
        // copied in so the run has a complete export.
        var folder = Directory.CreateDirectory(Path.Combine(export, "20260907")).FullName;
        foreach (var file in Directory.GetFiles(TestFiles.FirstPeriod))
        {
            File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
        }

        // One supervision line is appended, with slot 9 on day 5, and the mapping rejects it, as
        // the asserted message shows.
        File.AppendAllText(Path.Combine(folder, UntisFile.Supervisions), "\"Flur\",\"Kle\",5,9,20,\r\n");
        var previous = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // Main reports the failure through exit code 1 instead of throwing, and prints the
            // localised message of the exception raised during mapping.
            Assert.Equal(1, await Program.Main(["--SendExistingExportFilesFrom", export]));
        }
        finally
        {
            Console.SetOut(previous);
        }

        Assert.Contains("Die Pausenaufsicht im Gang 'Flur' am Friday (Kle) liegt in Stunde 9,", output.ToString());
    }

    [Fact]
    public void AGapOfTheMinimumLengthBecomesOneBreak()
    {
        TimeTableSlot Slot(string name, int start, int end) => new()
        {
            Day = DayOfWeek.Monday, Name = name, Start = DateTime.Today.AddMinutes(start), End = DateTime.Today.AddMinutes(end),
        };
        // The slots are listed out of order, so AddBreaks has to order them by start. The Tuesday
        // slot has no neighbour on its day and yields no break.
        var timeTable = new List<TimeTableSlot> { Slot("3", 600, 645), Slot("1", 480, 525), Slot("2", 530, 575) };
        timeTable.Add(new TimeTableSlot { Day = DayOfWeek.Tuesday, Start = DateTime.Today.AddMinutes(700) });

        // Slot 1 ends at minute 525 and slot 2 starts at 530; that 5-minute gap is below the
        // 15-minute minimum. Slot 2 ends at 575 and slot 3 starts at 600; that 25-minute gap
        // becomes the one break, named from both slot names.
        var result = Program.AddBreaks(timeTable,
            new Options { MinimumGapForBreaks = TimeSpan.FromMinutes(15), BreakNameFormat = "Pause {0}/{1}" });

        var breakSlot = Assert.Single(result.Except(timeTable));
        Assert.Equal(("Pause 2/3", DayOfWeek.Monday, DateTime.Today.AddMinutes(575), DateTime.Today.AddMinutes(600)),
            (breakSlot.Name, breakSlot.Day, breakSlot.Start, breakSlot.End));
    }
}
