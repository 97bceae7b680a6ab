// Stand-in for the LINQtoCSV file description, column attribute and row item (no package is served here): the members the add-in sets.
using System.Text;

namespace LINQtoCSV;

public class CsvFileDescription
{
    public char SeparatorChar { get; set; } = ',';
    public bool FirstLineHasColumnNames { get; set; } = true;
    // Only matters for reading, which the add-in never does.
    public bool UseFieldIndexForReadingData { get; set; }
    public Encoding TextEncoding { get; set; } = new UTF8Encoding(false);
}

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class CsvColumnAttribute : Attribute
{
    public string Name { get; set; }
    // Columns without an index go after the indexed ones.
    public int FieldIndex { get; set; } = int.MaxValue;
}

// Named by the add-in's IDataRow interface only; nothing reads its members.
public class DataRowItem
{
}
