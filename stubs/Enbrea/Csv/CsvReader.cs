// Stand-in for the Enbrea.Csv package, which the package registry does not serve: only the members
// that UntisProvider calls, written from its callers.
using System.Text;

namespace Enbrea.Csv;

/// <summary>
/// Reads one line of separated values at a time; a quoted value may hold the separator, and a
/// doubled quote inside it stands for one quote character.
/// </summary>
public class CsvReader
{
    private readonly TextReader _reader;
    private int _lineNumber;

    public CsvReader(TextReader reader)
    {
        _reader = reader;
    }

    public CsvConfiguration Configuration { get; } = new();

    /// <summary>
    /// Returns the values of the next line, or null at the end of the text.
    /// </summary>
    public string[]? ReadLine()
    {
        var line = _reader.ReadLine();
        if (line is null)
        {
            return null;
        }

        _lineNumber++;
        var values = new List<string>();
        var value = new StringBuilder();
        var quoted = false;
        for (var i = 0; i < line.Length; i++)
        {
            var c = line[i];
            if (quoted)
            {
                if (c != Configuration.Quote)
                {
                    value.Append(c);
                }
                else if (i + 1 < line.Length && line[i + 1] == Configuration.Quote)
                {
                    value.Append(c);
                    i++;
                }
                else if (i + 1 < line.Length && line[i + 1] != Configuration.Separator)
                {
                    throw new CsvParserException(
                        $"Line {_lineNumber}: '{line[i + 1]}' follows the closing {Configuration.Quote} at position {i + 2}");
                }
                else
                {
                    quoted = false;
                }
            }
            else if (c == Configuration.Separator)
            {
                values.Add(value.ToString());
                value.Clear();
            }
            else if (c == Configuration.Quote && value.Length == 0)
            {
                quoted = true;
            }
            else
            {
                value.Append(c);
            }
        }

        if (quoted)
        {
            throw new CsvParserException($"Line {_lineNumber}: a value is missing its closing {Configuration.Quote}");
        }

        values.Add(value.ToString());
        return values.ToArray();
    }
}

public class CsvConfiguration
{
    public char Separator { get; set; } = ',';

    public char Quote { get; set; } = '"';
}

public class CsvParserException : Exception
{
    public CsvParserException(string message) : base(message)
    {
    }
}
