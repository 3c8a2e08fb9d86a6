/*
 * Describes one row of a teacher mapping CSV, holding current and desired id and mail, plus a
 * CsvHelper class map that auto-maps its properties using German culture.
 */
using CsvHelper.Configuration;

namespace UntisProvider;

public class TeacherMapping
{
    public string? Id { get; set; }
    public string? Mail { get; set; }
    public string? DesiredMail { get; set; }
    public string? DesiredId { get; set; }
}

public class TeacherMappingMap : ClassMap<TeacherMapping>
{
    public TeacherMappingMap()
    {
        AutoMap(System.Globalization.CultureInfo.GetCultureInfo("de"));
    }
}
