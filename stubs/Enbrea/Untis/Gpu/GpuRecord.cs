// Stand-in for the Enbrea.Untis.Gpu package, which the package registry does not serve: the record
// types UntisProvider reads, parsed from the columns in shared/FORMATS.md.
using System.Globalization;
using Enbrea.Csv;

namespace Enbrea.Untis.Gpu;

/// <summary>
/// One line of a GPU file; each type takes its members from the columns of its file.
/// </summary>
public abstract class GpuRecord
{
    protected internal abstract void Load(string[] values);

    protected static string? ReadText(string[] values, int column) =>
        column < values.Length && values[column].Length > 0 ? values[column] : null;

    protected static int ReadNumber(string[] values, int column) =>
        ReadText(values, column) is { } text ? int.Parse(text, CultureInfo.InvariantCulture) : 0;

    protected static DateOnly ReadDate(string[] values, int column) =>
        ReadText(values, column) is { } text ? DateOnly.ParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture) : default;

    /// <summary>
    /// Untis numbers the days 1 for Monday to 7 for Sunday.
    /// </summary>
    protected static DayOfWeek ReadDay(string[] values, int column) => (DayOfWeek)(ReadNumber(values, column) % 7);

    protected static string[] ReadList(string[] values, int column) =>
        ReadText(values, column)?.Split('~', StringSplitOptions.RemoveEmptyEntries) ?? [];
}

/// <summary>
/// Builds one record of T from each line that holds at least two values.
/// </summary>
public class GpuReader<T> where T : GpuRecord
{
    private readonly CsvReader _csvReader;

    public GpuReader(CsvReader csvReader)
    {
        _csvReader = csvReader;
    }

    public IEnumerable<T> Read()
    {
        while (_csvReader.ReadLine() is { } values)
        {
            if (values.Length < 2)
            {
                continue;
            }

            var record = Activator.CreateInstance<T>();
            record.Load(values);
            yield return record;
        }
    }
}
