// Stand-in for the DevExpress spreadsheet API (DevExpress is not served here), handing on to ClosedXML: Workbook, Worksheets[i], Rows[i].CopyFrom, Columns["A"][i].Value, Save; indexes are 0-based.
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet;

public class Workbook : IDisposable
{
    XLWorkbook book = new();

    public WorksheetCollection Worksheets => new(book);

    public void LoadDocument(string fileName)
    {
        book.Dispose();
        book = new XLWorkbook(fileName);
    }

    public void SaveDocument(string fileName) => book.SaveAs(fileName);

    public void BeginUpdate() { }

    public void EndUpdate() { }

    public void Dispose() => book.Dispose();
}

public class WorksheetCollection
{
    readonly XLWorkbook book;
    internal WorksheetCollection(XLWorkbook book) { this.book = book; }
    public Worksheet this[int index] => new(book.Worksheet(index + 1));
    public int Count => book.Worksheets.Count;
}

public class Worksheet
{
    internal readonly IXLWorksheet Sheet;
    internal Worksheet(IXLWorksheet sheet) { Sheet = sheet; }
    public string Name => Sheet.Name;
    public RowCollection Rows => new(Sheet);
    public ColumnCollection Columns => new(Sheet);
}

public class RowCollection
{
    readonly IXLWorksheet sheet;
    internal RowCollection(IXLWorksheet sheet) { this.sheet = sheet; }
    public Row this[int index] => new(sheet.Row(index + 1));
}

public class Row
{
    readonly IXLRow row;
    internal Row(IXLRow row) { this.row = row; }

    // Copies the source row's values, styles and height onto this row.
    public void CopyFrom(Row source)
    {
        if (source.row.RowNumber() == row.RowNumber() && source.row.Worksheet == row.Worksheet) return;
        source.row.CopyTo(row);
        row.Height = source.row.Height;
    }

    public Cell this[int columnIndex] => new(row.Cell(columnIndex + 1));
}

public class ColumnCollection
{
    readonly IXLWorksheet sheet;
    internal ColumnCollection(IXLWorksheet sheet) { this.sheet = sheet; }
    public Column this[string letter] => new(sheet.Column(letter));
}

public class Column
{
    readonly IXLColumn column;
    internal Column(IXLColumn column) { this.column = column; }
    public Cell this[int rowIndex] => new(column.Cell(rowIndex + 1));
}

public class Cell
{
    readonly IXLCell cell;
    internal Cell(IXLCell cell) { this.cell = cell; }
    public CellValue Value
    {
        get => new(cell.Value);
        set { if (value?.Raw is string text) cell.SetValue(text); else cell.Value = value?.Raw; }
    }
}

// A cell's value; strings, numbers, dates and booleans convert to it.
public class CellValue
{
    internal readonly object Raw;
    internal CellValue(object raw) { Raw = raw; }
    public static implicit operator CellValue(string value) => new(value);
    public static implicit operator CellValue(double value) => new(value);
    public static implicit operator CellValue(DateTime value) => new(value);
    public static implicit operator CellValue(bool value) => new(value);
    public override string ToString() => Raw?.ToString() ?? "";
}
