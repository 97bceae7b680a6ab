// Stand-in for the DevExpress utility, look-and-feel and data namespaces (DevExpress is not served here): enums, appearance holders, TablePanel, filter criteria, field access.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum ToolTipAnchor { Default, Object, Cursor }

    public class KeyShortcut { public KeyShortcut(Keys key) { Key = key; } public Keys Key { get; } }
    public class SuperToolTip { }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
    }
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        internal string NetFormat
        {
            get
            {
                var f = FormatString ?? "";
                if (f.StartsWith("{0:") && f.EndsWith("}")) return f.Substring(3, f.Length - 4);
                return f;
            }
        }
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage { }
}

namespace DevExpress.Utils.About
{
    public static class AboutInfo { }
}

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { Absolute, Relative, AutoSize }

    public class TablePanelColumn
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) { Style = style; Width = width; }
        public TablePanelEntityStyle Style { get; set; }
        public float Width { get; set; }
        internal ColumnStyle ToStyle() => new ColumnStyle(Style == TablePanelEntityStyle.Relative ? SizeType.Percent : SizeType.Absolute, Width);   // AutoSize: measured in TablePanel.OnLayout
        internal static SizeType Map(TablePanelEntityStyle s) => s == TablePanelEntityStyle.Absolute ? SizeType.Absolute : s == TablePanelEntityStyle.Relative ? SizeType.Percent : SizeType.AutoSize;
    }
    public class TablePanelRow
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) { Style = style; Height = height; }
        public TablePanelEntityStyle Style { get; set; }
        public float Height { get; set; }
        internal RowStyle ToStyle() => new RowStyle(TablePanelColumn.Map(Style), Height);
    }

    public class TablePanel : TableLayoutPanel, ISupportInitialize
    {
        public TablePanel()
        {
            Columns = new TablePanelColumnCollection(this);
            Rows = new TablePanelRowCollection(this);
        }
        public TablePanelColumnCollection Columns { get; }
        public TablePanelRowCollection Rows { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }

        // AutoSize columns take the widest preferred width of the shown controls that sit in them alone (a control
        // spanning them, such as a grid, does not widen them) and give way where the Absolute ones leave less room; the
        // Relative columns share what is left in their ratio.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            var room = ClientSize.Width - Padding.Horizontal - Columns.Where(x => x.Style == TablePanelEntityStyle.Absolute).Sum(x => (int)x.Width);
            for (int i = 0; i < Columns.Count; i++)
                if (Columns[i].Style == TablePanelEntityStyle.AutoSize)
                {
                    ColumnStyles[i].Width = Math.Max(0, Math.Min(room, Controls.Cast<Control>().Where(c => GetColumn(c) == i && GetColumnSpan(c) == 1 && (c.Visible || !Visible))
                        .Select(c => c.GetPreferredSize(Size.Empty).Width + c.Margin.Horizontal).DefaultIfEmpty(0).Max()));
                    room -= (int)ColumnStyles[i].Width;
                }
            base.OnLayout(levent);
        }

        public class TablePanelColumnCollection : List<TablePanelColumn>
        {
            readonly TablePanel owner;
            internal TablePanelColumnCollection(TablePanel o) { owner = o; }
            /// <summary>
            /// Only AddRange also adds column styles and sets ColumnCount. Add, Insert and Remove
            /// are List's own here, so they change neither the panel's ColumnStyles nor its layout,
            /// unlike DevExpress, where any change to Columns lays the panel out again.
            /// </summary>
            public new void AddRange(IEnumerable<TablePanelColumn> cols)
            {
                foreach (var c in cols) { base.Add(c); owner.ColumnStyles.Add(c.ToStyle()); }
                owner.ColumnCount = Count;
            }
        }
        public class TablePanelRowCollection : List<TablePanelRow>
        {
            readonly TablePanel owner;
            internal TablePanelRowCollection(TablePanel o) { owner = o; }
            /// <summary>
            /// As with columns, only AddRange reaches RowStyles and RowCount in this stub. Rows
            /// added any other way stay out of the panel's layout.
            /// </summary>
            public new void AddRange(IEnumerable<TablePanelRow> rows)
            {
                foreach (var r in rows) { base.Add(r); owner.RowStyles.Add(r.ToStyle()); }
                owner.RowCount = Count;
            }
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public string SkinName { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    // Reads and writes row fields for every bound row kind the callers use: objects (properties or fields,
    // dotted paths), DataRowView/DataRow, ExpandoObject and other string-keyed dictionaries.
    internal static class FieldAccess
    {
        public static object Get(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            if (TryOne(row, path, out var whole)) return whole;
            object cur = row;
            foreach (var part in path.Split('.'))
            {
                if (cur == null || !TryOne(cur, part, out cur)) return null;
            }
            return cur;
        }

        static bool TryOne(object o, string name, out object value)
        {
            value = null;
            switch (o)
            {
                case DataRowView drv:
                    if (!drv.Row.Table.Columns.Contains(name)) return false;
                    value = drv.Row.RowState == DataRowState.Detached ? drv[name] : drv.Row[name];
                    return true;
                case DataRow dr:
                    if (!dr.Table.Columns.Contains(name)) return false;
                    value = dr[name]; return true;
                case IDictionary<string, object> d:
                    return d.TryGetValue(name, out value);
                case IDictionary d2:
                    if (!d2.Contains(name)) return false;
                    value = d2[name]; return true;
            }
            var pd = TypeDescriptor.GetProperties(o).Find(name, false) ?? TypeDescriptor.GetProperties(o).Find(name, true);
            if (pd != null) { value = pd.GetValue(o); return true; }
            var f = o.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (f != null) { value = f.GetValue(o); return true; }
            return false;
        }

        public static Type GetFieldType(object row, string path)
        {
            if (row == null || string.IsNullOrEmpty(path)) return null;
            object cur = row;
            var parts = path.Split('.');
            for (int i = 0; i < parts.Length - 1; i++) { if (!TryOne(cur, parts[i], out cur) || cur == null) return null; }
            var name = parts[parts.Length - 1];
            switch (cur)
            {
                case DataRowView drv: return drv.Row.Table.Columns.Contains(name) ? drv.Row.Table.Columns[name].DataType : null;
                case DataRow dr: return dr.Table.Columns.Contains(name) ? dr.Table.Columns[name].DataType : null;
                case IDictionary<string, object> d: return d.TryGetValue(name, out var v) ? v?.GetType() : null;
            }
            var pd = TypeDescriptor.GetProperties(cur).Find(name, true);
            if (pd != null) return pd.PropertyType;
            return cur.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.FieldType;
        }

        public static void Set(object row, string path, object value)
        {
            if (row == null || string.IsNullOrEmpty(path)) return;
            object cur = row;
            var parts = path.Split('.');
            for (int i = 0; i < parts.Length - 1; i++) { if (!TryOne(cur, parts[i], out cur) || cur == null) return; }
            var name = parts[parts.Length - 1];
            switch (cur)
            {
                case DataRowView drv:
                    if (drv.Row.Table.Columns.Contains(name)) drv.Row[name] = ConvertTo(value, drv.Row.Table.Columns[name].DataType) ?? DBNull.Value;
                    return;
                case DataRow dr:
                    if (dr.Table.Columns.Contains(name)) dr[name] = ConvertTo(value, dr.Table.Columns[name].DataType) ?? DBNull.Value;
                    return;
                case IDictionary<string, object> d: d[name] = value; return;
            }
            var pd = TypeDescriptor.GetProperties(cur).Find(name, true);
            if (pd != null) { if (!pd.IsReadOnly) pd.SetValue(cur, ConvertTo(value, pd.PropertyType)); return; }
            var f = cur.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            f?.SetValue(cur, ConvertTo(value, f.FieldType));
        }

        public static object ConvertTo(object value, Type t)
        {
            if (t == null || t == typeof(object)) return value is DBNull ? null : value;
            var u = Nullable.GetUnderlyingType(t) ?? t;
            bool nullable = !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
            if (value == null || value is DBNull || (value is string s0 && s0.Length == 0 && u != typeof(string)))
                return nullable ? null : Activator.CreateInstance(t);
            if (u.IsInstanceOfType(value)) return value;
            try
            {
                if (u == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
                if (value is string s)
                {
                    var tc = TypeDescriptor.GetConverter(u);
                    if (tc.CanConvertFrom(typeof(string))) return tc.ConvertFromString(null, CultureInfo.CurrentCulture, s);
                }
                if (u.IsEnum) return Enum.ToObject(u, value);
                return Convert.ChangeType(value, u, CultureInfo.CurrentCulture);
            }
            catch { return nullable ? null : Activator.CreateInstance(t); }
        }

        public static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (!(a is IConvertible) || !(b is IConvertible)) return false;
            try { var cb = ConvertTo(b, a.GetType()); if (cb != null && a.Equals(cb)) return true; } catch { }
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }

        // The rows behind a data source: a list (List<T>, BindingSource), a DataTable/DataView (rows are DataRowView),
        // any other enumerable (copied), or a single object (one row).
        public static IList ResolveList(object ds, string dataMember = null)
        {
            if (ds == null) return new ArrayList();
            if (ds is DataSet set && !string.IsNullOrEmpty(dataMember) && set.Tables.Contains(dataMember)) return set.Tables[dataMember].DefaultView;
            if (ds is IListSource ls) return ls.GetList();
            if (ds is IList l) return l;
            if (ds is string || ds is Type) return new ArrayList();
            if (ds is IEnumerable e) { var a = new ArrayList(); foreach (var o in e) a.Add(o); return a; }
            return new ArrayList { ds };
        }

        // Removes the row from the list or table that holds it.
        public static void RemoveRow(IList list, object row)
        {
            if (row is DataRowView drv)
            {
                var r = drv.Row;
                if (r.RowState != DataRowState.Detached && r.Table != null) r.Table.Rows.Remove(r);
                return;
            }
            int i = list.IndexOf(row);
            if (i >= 0) list.RemoveAt(i);
        }

        public static string Format(object value, DevExpress.Utils.FormatInfo fi)
        {
            if (value == null || value is DBNull) return "";
            var f = fi?.NetFormat;
            if (!string.IsNullOrEmpty(f) && value is IFormattable fm) return fm.ToString(f, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        internal abstract bool Fit(Func<string, object> field);
    }

    /// <summary>
    /// This stub has only Equal and NotEqual, whereas DevExpress's BinaryOperatorType also has
    /// Greater, Less, Like and other comparisons.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type) { PropertyName = propertyName; Value = value; OperatorType = type; }
        public string PropertyName { get; }
        public object Value { get; }
        public BinaryOperatorType OperatorType { get; }
        internal override bool Fit(Func<string, object> field)
        {
            bool eq = FieldAccess.ValuesEqual(field(PropertyName), Value);
            return OperatorType == BinaryOperatorType.Equal ? eq : !eq;
        }
        /// <summary>
        /// This stub always wraps the value in single quotes, giving "[Qty] = '5'" for the number
        /// 5, whereas DevExpress writes numbers without quotes, as in "[Qty] = 5".
        /// </summary>
        public override string ToString() => $"[{PropertyName}] {(OperatorType == BinaryOperatorType.Equal ? "=" : "<>")} '{Value}'";
    }

    public enum GroupOperatorType { And, Or }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands = new List<CriteriaOperator>(operands ?? new CriteriaOperator[0]); }
        public GroupOperatorType OperatorType { get; }
        public List<CriteriaOperator> Operands { get; }
        internal override bool Fit(Func<string, object> field)
        {
            if (OperatorType == GroupOperatorType.And) { foreach (var o in Operands) if (o != null && !o.Fit(field)) return false; return true; }
            foreach (var o in Operands) if (o != null && o.Fit(field)) return true;
            return Operands.Count == 0;
        }
        public override string ToString() => "(" + string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands) + ")";
    }
}

namespace DevExpress.Data.Utils
{
    public static class SafeProcess
    {
        public static Process Start(string fileName, string arguments = null, Action<ProcessStartInfo> setup = null)
        {
            var psi = new ProcessStartInfo(fileName) { UseShellExecute = true };
            if (arguments != null) psi.Arguments = arguments;
            setup?.Invoke(psi);
            return Process.Start(psi);
        }
    }
}

namespace DevExpress.Data.Async.Helpers
{
    public static class AsyncHelpersInfo { }
}

namespace DevExpress.XtraExport
{
    public static class ExportInfo { }
}
