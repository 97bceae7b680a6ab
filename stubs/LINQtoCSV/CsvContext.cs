// Stand-in for the LINQtoCSV context (no package is served here): Write puts one line per value, in CsvColumn FieldIndex order, invariant culture, CRLF line ends.
using System.Globalization;
using System.Reflection;

namespace LINQtoCSV;

public class CsvContext
{
    public void Write<T>(IEnumerable<T> values, string fileName, CsvFileDescription fileDescription)
    {
        var columns = Columns(typeof(T));
        using var writer = new StreamWriter(fileName, false, fileDescription.TextEncoding) { NewLine = "\r\n" };
        if (fileDescription.FirstLineHasColumnNames)
        {
            writer.WriteLine(Line(columns.Select(c => c.Name), fileDescription.SeparatorChar));
        }
        foreach (var value in values)
        {
            writer.WriteLine(Line(columns.Select(c => Format(c.Read(value))), fileDescription.SeparatorChar));
        }
    }

    private sealed class Column
    {
        public string Name;
        public int Index;
        public Func<object, object> Read;
    }

    // All public instance fields and readable properties; a member without a CsvColumn name is headed by its own name.
    private static List<Column> Columns(Type type)
    {
        var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
            .Select(p => Describe(p, o => p.GetValue(o)));
        var fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Select(f => Describe(f, o => f.GetValue(o)));
        return properties.Concat(fields).OrderBy(c => c.Index).ToList();
    }

    private static Column Describe(MemberInfo member, Func<object, object> read)
    {
        var attribute = member.GetCustomAttribute<CsvColumnAttribute>();
        return new Column
        {
            Name = attribute?.Name ?? member.Name,
            Index = attribute?.FieldIndex ?? int.MaxValue,
            Read = read
        };
    }

    private static string Format(object value)
    {
        return value switch
        {
            null => string.Empty,
            IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
            _ => value.ToString()
        };
    }

    private static string Line(IEnumerable<string> fields, char separator)
    {
        return string.Join(separator.ToString(), fields.Select(f => Quote(f, separator)));
    }

    // A field holding the separator, a quote or a line break is quoted, with its quotes doubled.
    private static string Quote(string field, char separator)
    {
        if (field.IndexOf(separator) < 0 && field.IndexOfAny(new[] { '"', '\r', '\n' }) < 0)
        {
            return field;
        }
        return "\"" + field.Replace("\"", "\"\"") + "\"";
    }
}
