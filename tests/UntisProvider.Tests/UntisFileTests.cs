/*
 * Checks UntisFile's CSV reading of GPU export files: one mapped record from the example data, the
 * error reported for a malformed line, and the check of separator and text qualifier on the first
 * lesson time line.
 */
using System.Text;
using Enbrea.Csv;
using Portal.Shared.ClassRegisters.Abstractions.TimeTables.DTOs;
using UntisProvider.UntisFixes;
using Xunit;

namespace UntisProvider.Tests;

public class UntisFileTests
{
    [Fact]
    public void ReadsAGpuFileAndMapsIt()
    {
        // Read takes a folder, not a file; the record type decides which GPU file inside the
        // folder is read.
        var records = UntisFile.Read<GpuTeacherAix>(TestFiles.FirstPeriod, ',', '"', Encoding.Latin1);

        var teachers = UntisMapperProfile.CreateMapper().Map<List<Teacher>>(records);

        var teacher = Assert.Single(teachers, teacher => teacher.Id == "TR_Mul");
        Assert.Equal(("Mul", "Anna", "Müller", "anna.mueller@beispielschule.de"),
            (teacher.Initials, teacher.FirstName, teacher.LastName, teacher.MailAddress));
    }

    [Fact]
    public void AMalformedLineNamesTheFileAndShowsTheLine()
    {
        // The second line has a character after the closing quote, which the parser rejects.
        var folder = TestFiles.NewFolder((UntisFile.Rooms, "\"R1\",\"Raum 1\",,,,,,30\r\n\"R2\"x,\"Raum 2\",,,,,,28\r\n"));

        var exception = Assert.Throws<CsvParserException>(() =>
            UntisFile.Read<Enbrea.Untis.Gpu.GpuRoom>(folder, ',', '"', Encoding.Latin1));

        // The message starts with the file name, the record kind and the one-based line number,
        // and ends with the raw line after a newline.
        Assert.StartsWith("GPU005.TXT Rooms Line 2:", exception.Message);
        Assert.EndsWith(Environment.NewLine + "\"R2\"x,\"Raum 2\",,,,,,28", exception.Message);
    }

    [Theory]
    [InlineData("1,\"5a\",\"Mul\",\"M\",\"R1\",1,1,1,", ',', true)]
    [InlineData("1;\"5a\";\"Mul\";\"M\";\"R1\";1;1;1;", ',', false)]
    [InlineData("1,5a,Mul,M,R1,1,1,1,", ',', false)]
    [InlineData("1,\"5a\",\"Mul\",\"M\",\"R1\",1,1,1", ',', false)]
    public void ValidatesTheSeparatorAndQualifierOnTheFirstLessonTime(string line, char separator, bool accepted)
    {
        // Only the first line is examined. A null result means the line is accepted; otherwise the
        // offending line is returned. Semicolons, unquoted text and a missing trailing separator
        // are each refused.
        var folder = TestFiles.NewFolder((UntisFile.LessonTime, line + "\r\n"));

        var result = UntisFile.ValidatExportConfigOnGpuLessonTime(folder, separator, '"', Encoding.Latin1);

        Assert.Equal(accepted ? null : line, result);
    }
}
