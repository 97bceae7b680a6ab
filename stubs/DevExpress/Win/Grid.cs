// Stand-in for the DevExpress grid (DevExpress is not served here): GridControl shows a GridView's rows in a DataGridView; row handles are indexes of the visible (filtered, sorted) rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode { public string RelationName { get; set; } public BaseView LevelTemplate { get; set; } }
    public class GridLevelTree { public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>(); }
    public class ControlNavigator { public Padding Margin { get; set; } }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) { SummaryType = type; FieldName = fieldName; DisplayFormat = displayFormat; }
    }

    public class GridFormatRule
    {
        public string Name { get; set; }
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionRuleBase Rule { get; set; }
        public bool Enabled { get; set; } = true;
    }
    public class GridFormatRuleCollection : Collection<GridFormatRule>
    {
        public GridFormatRule this[string name] => this.FirstOrDefault(r => r.Name == name);
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }
    public class ViewRepositoryCollection : List<BaseView> { }

    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid;
        object dataSource;
        IBindingList watched;
        BaseView mainView;
        internal int initCount;

        public GridControl()
        {
            Size = new Size(400, 200);
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToOrderColumns = false,
                RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoGenerateColumns = false, BackgroundColor = SystemColors.Window
            };
            Controls.Add(Grid);
        }
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (watched != null) watched.ListChanged -= OnListChanged;
                dataSource = value;
                watched = FieldAccess.ResolveList(value) as IBindingList;
                if (watched != null) watched.ListChanged += OnListChanged;
                RefreshDataSource();
            }
        }
        public string DataMember { get; set; }
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null && value.GridControl != this) value.GridControl = this; }
        }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// The level tree is stored but never read, so no detail views are shown under master rows.
        /// DevExpress builds master-detail views from these nodes.
        /// </summary>
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        internal bool Pushing;

        void OnListChanged(object s, ListChangedEventArgs e)
        {
            if (Pushing || e.ListChangedType == ListChangedType.ItemChanged) return;
            RefreshDataSource();
        }
        public void RefreshDataSource() => (mainView as GridView)?.RefreshData();
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; RefreshDataSource(); } }

        // A plain, non-modal preview window listing the visible rows and columns of the main view.
        public void ShowPrintPreview()
        {
            var view = mainView as GridView;
            // DevExpress opens a preview from its printing system, with pages that can be printed
            // or exported. This stub only shows the cell texts in a read-only grid and prints
            // nothing.
            var form = new Form { Text = "Print Preview", Size = new Size(900, 600), StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false };
            var preview = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White };
            if (view != null)
            {
                var cols = view.VisibleColumns.Where(c => !string.IsNullOrEmpty(c.FieldName)).ToList();
                foreach (var c in cols) preview.Columns.Add(c.Name ?? c.FieldName, c.Caption ?? c.FieldName);
                for (int i = 0; i < view.DataRowCount; i++)
                    preview.Rows.Add(cols.Select(c => (object)FieldAccess.Format(view.GetRowCellValue(i, c.FieldName), c.DisplayFormat)).ToArray());
            }
            form.Controls.Add(preview);
            LastPreview = form;
            form.Show();
        }
        public Form LastPreview { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn { public bool ReadOnly { get; set; } public bool AllowEdit { get; set; } = true; public bool AllowSort { get; set; } = true; }
    public class OptionsColumnEditForm { public DefaultBoolean Visible { get; set; } }
    public class OptionsColumnFilter { public bool AllowFilter { get; set; } = true; }
    public class GridColumnSummaryItemCollection : List<GridSummaryItem> { }

    public class GridColumn : Component
    {
        bool visible; int visibleIndex = -1;
        internal GridView View;
        public string Name { get; set; }
        public string Caption { get; set; }
        public string CustomizationCaption { get; set; }
        public string FieldName { get; set; } = "";
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0 && View != null) visibleIndex = View.Columns.Count; View?.LayoutChanged(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; View?.LayoutChanged(); } }
        internal int Order => visibleIndex;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int GroupIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
        public override string ToString() => Caption ?? FieldName;
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView v) { view = v; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.LayoutChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
    public class GridColumnSortInfoCollection : List<GridColumnSortInfo>
    {
        internal Action Changed;
        public new void AddRange(IEnumerable<GridColumnSortInfo> items) { base.AddRange(items); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ViewFilter
    {
        readonly ColumnView view;
        internal ViewFilter(ColumnView v) { view = v; }
        public void Clear() => view.ActiveFilterCriteria = null;
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }
        public GridControl GridControl { get => grid; set { grid = value; if (value != null && value.MainView == null) value.MainView = this; OnGridChanged(); } }
        protected virtual void OnGridChanged() { }
        internal int initCount;
        public void BeginInit() { initCount++; }
        public void EndInit() { if (--initCount <= 0) { initCount = 0; OnGridChanged(); } }
    }

    public abstract class ColumnView : BaseView
    {
        CriteriaOperator filter;
        protected ColumnView() { ActiveFilter = new ViewFilter(this); }
        public ViewFilter ActiveFilter { get; }
        public CriteriaOperator ActiveFilterCriteria { get => filter; set { filter = value; OnFilterChanged(); } }
        public string ActiveFilterString => filter?.ToString() ?? "";
        protected virtual void OnFilterChanged() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
    }
    public class GridOptionsSelection
    {
        internal Action Changed;
        string selField;
        public string CheckBoxSelectorField { get => selField; set { selField = value; Changed?.Invoke(); } }
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }
    public class GridOptionsBehavior
    {
        internal Action Changed;
        bool readOnly, editable = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed?.Invoke(); } }
        public bool Editable { get => editable; set { editable = value; Changed?.Invoke(); } }
    }
    public class GridOptionsDetail { public bool EnableMasterViewMode { get; set; } = true; }
    public class GridOptionsMenu { public bool ShowConditionalFormattingItem { get; set; } }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridView : ColumnView
    {
        IList source = new ArrayList();
        List<object> rows = new List<object>();
        int focused = GridControl.InvalidRowHandle;
        bool populating;
        readonly Dictionary<(int, GridColumn), RepositoryItem> cellEditors = new Dictionary<(int, GridColumn), RepositoryItem>();
        DataGridView wiredGrid;
        const string SelectorName = "__selector";

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsSelection.Changed = LayoutChanged;
            OptionsBehavior.Changed = LayoutChanged;
            SortInfo.Changed = RefreshData;
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; }
        public GridFormatRuleCollection FormatRules { get; } = new GridFormatRuleCollection();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public int GroupCount { get; set; }
        public int DetailHeight { get; set; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public IEnumerable<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.Order).ToList();
        public int DataRowCount => rows.Count;
        /// <summary>
        /// The same as DataRowCount here, because this stub builds no group rows. In DevExpress,
        /// RowCount also counts group rows.
        /// </summary>
        public int RowCount => rows.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        public object GetFocusedRow() => GetRow(focused);
        public object GetRowCellValue(int rowHandle, string fieldName) => FieldAccess.Get(GetRow(rowHandle), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(focused, fieldName);
        public void SetRowCellValue(int rowHandle, string fieldName, object value) { FieldAccess.Set(GetRow(rowHandle), fieldName, value); Populate(); }
        // With OptionsSelection.CheckBoxSelectorField set, row selection is the row's bool field.
        public void SelectRow(int rowHandle) => SetSelected(rowHandle, true);
        public void UnselectRow(int rowHandle) => SetSelected(rowHandle, false);
        /// <summary>
        /// Without CheckBoxSelectorField, only the focused row counts as selected, and SelectRow
        /// and UnselectRow do nothing. DevExpress keeps its own set of selected rows when
        /// multi-selection is on.
        /// </summary>
        public bool IsRowSelected(int rowHandle) => !string.IsNullOrEmpty(OptionsSelection.CheckBoxSelectorField) ? GetRowCellValue(rowHandle, OptionsSelection.CheckBoxSelectorField) is bool b && b : rowHandle == focused;
        void SetSelected(int rowHandle, bool value)
        {
            if (!IsValidRowHandle(rowHandle) || string.IsNullOrEmpty(OptionsSelection.CheckBoxSelectorField)) return;
            FieldAccess.Set(rows[rowHandle], OptionsSelection.CheckBoxSelectorField, value);
            Populate();
        }
        /// <summary>
        /// These are empty because this stub creates no group rows to expand or collapse.
        /// DevExpress expands and collapses its group rows.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }

        public int FocusedRowHandle
        {
            get => focused;
            set => SetFocused(value, true);
        }

        void SetFocused(int handle, bool moveCell)
        {
            if (!IsValidRowHandle(handle)) handle = rows.Count == 0 ? GridControl.InvalidRowHandle : handle < 0 ? handle : rows.Count - 1;
            if (moveCell) MoveCurrentCell(handle);
            if (handle == focused) return;
            int prev = focused;
            focused = handle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        public void DeleteRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            var g = GridControl;
            if (g != null) g.Pushing = true;
            try { FieldAccess.RemoveRow(source, rows[rowHandle]); }
            finally { if (g != null) g.Pushing = false; }
            RefreshData();
        }

        // Focuses the row, then presses the cell's button editor (the per-row one chosen in CustomRowCellEdit, or the column's).
        public void PerformButtonClick(int rowHandle, GridColumn column)
        {
            SetFocused(rowHandle, true);
            if (GetCellEditor(rowHandle, column) is RepositoryItemButtonEdit be) be.PerformClick(this);
        }
        public RepositoryItem GetCellEditor(int rowHandle, GridColumn column)
            => column == null ? null : cellEditors.TryGetValue((rowHandle, column), out var ri) ? ri : column.ColumnEdit;

        /// <summary>
        /// Only each column's name, field, visibility, order and width are written, in this stub's
        /// own element layout. DevExpress saves the full view layout, including sorting, grouping
        /// and filters, in its own serializer format.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            var dir = Path.GetDirectoryName(Path.GetFullPath(xmlFile));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            new XElement("Layout", new XAttribute("View", Name ?? ""),
                Columns.Select(c => new XElement("Column", new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName ?? ""),
                    new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.Order), new XAttribute("Width", c.Width))))
                .Save(xmlFile);
        }
        public void RestoreLayoutFromXml(string xmlFile)
        {
            if (!File.Exists(xmlFile)) return;
            foreach (var e in XElement.Load(xmlFile).Elements("Column"))
            {
                var c = Columns.FirstOrDefault(x => (x.Name ?? "") == (string)e.Attribute("Name") && (x.FieldName ?? "") == (string)e.Attribute("FieldName"));
                if (c == null) continue;
                c.Width = (int?)e.Attribute("Width") ?? c.Width;
                c.VisibleIndex = (int?)e.Attribute("VisibleIndex") ?? c.VisibleIndex;
                c.Visible = (bool?)e.Attribute("Visible") ?? c.Visible;
            }
            LayoutChanged();
        }
        public void ShowPrintPreview() => GridControl?.ShowPrintPreview();

        protected override void OnGridChanged() => RefreshData();
        protected override void OnFilterChanged() => RefreshData();
        internal void LayoutChanged() => Populate();

        // A view with no columns shows every field of its rows: the table's columns or the row type's properties.
        void PopulateColumns(IList list)
        {
            var fields = list is DataView dv ? dv.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                : list.Count > 0 ? list[0].GetType().GetProperties().Select(p => p.Name) : Enumerable.Empty<string>();
            foreach (var field in fields.ToList()) Columns.Add(new GridColumn { FieldName = field, Caption = field, Visible = true });
        }

        // Recomputes the visible rows (filter, then sort/group order) from the data source and shows them.
        public void RefreshData()
        {
            var g = GridControl;
            if (g == null || g.MainView != this) { source = new ArrayList(); rows = new List<object>(); }
            else
            {
                source = FieldAccess.ResolveList(g.DataSource, g.DataMember);
                if (Columns.Count == 0) PopulateColumns(source);
                IEnumerable<object> q = source.Cast<object>();
                if (ActiveFilterCriteria != null) q = q.Where(r => ActiveFilterCriteria.Fit(f => FieldAccess.Get(r, f)));
                // Columns with a GroupIndex are only sorted here, after the SortInfo keys, and no
                // group rows or group headers are made. In DevExpress, grouped columns come first
                // in the row order and appear as group rows.
                var keys = SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None).Select(s => (s.Column.FieldName, s.SortOrder))
                    .Concat(Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).Select(c => (c.FieldName, c.SortOrder == ColumnSortOrder.Descending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending)))
                    .Concat(Columns.Where(c => c.SortOrder != ColumnSortOrder.None).Select(c => (c.FieldName, c.SortOrder))).ToList();
                IOrderedEnumerable<object> sorted = null;
                foreach (var (field, order) in keys)
                {
                    Func<object, object> key = r => FieldAccess.Get(r, field);
                    sorted = sorted == null
                        ? (order == ColumnSortOrder.Descending ? q.OrderByDescending(key, ValueComparer.Instance) : q.OrderBy(key, ValueComparer.Instance))
                        : (order == ColumnSortOrder.Descending ? sorted.ThenByDescending(key, ValueComparer.Instance) : sorted.ThenBy(key, ValueComparer.Instance));
                }
                rows = (sorted ?? q).ToList();
            }
            Populate();
            int want = focused;
            if (rows.Count == 0) want = GridControl.InvalidRowHandle;
            else if (want < 0) want = 0;
            else if (want >= rows.Count) want = rows.Count - 1;
            SetFocused(want, true);
        }

        class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();
            public int Compare(object a, object b)
            {
                if (a is DBNull) a = null; if (b is DBNull) b = null;
                if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
                try { return Comparer.Default.Compare(a, b); } catch { return string.CompareOrdinal(a.ToString(), b.ToString()); }
            }
        }

        bool IsCheckField(GridColumn c)
        {
            if (c.ColumnEdit is RepositoryItemCheckEdit) return true;
            var t = rows.Count > 0 ? FieldAccess.GetFieldType(rows[0], c.FieldName) : null;
            return t == typeof(bool) || t == typeof(bool?);
        }
        bool ColumnReadOnly(GridColumn c) => OptionsBehavior.ReadOnly || !OptionsBehavior.Editable || c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit
            || string.IsNullOrEmpty(c.FieldName) || (c.ColumnEdit?.ReadOnly ?? false);

        static string ButtonCaption(RepositoryItemButtonEdit be, object value, GridColumn c)
        {
            var t = be.ButtonText;
            if (!string.IsNullOrEmpty(t)) return t;
            if (be.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor && value != null && !(value is DBNull) && value.ToString().Length > 0) return value.ToString();
            return "...";
        }
        static bool IsPlainButton(RepositoryItem ri) => ri is RepositoryItemButtonEdit && !(ri is RepositoryItemLookUpEdit) && !(ri is RepositoryItemComboBox) && !(ri is RepositoryItemDateEdit);

        void Wire(DataGridView dgv)
        {
            if (wiredGrid == dgv) return;
            wiredGrid = dgv;
            dgv.CurrentCellChanged += (s, e) => { if (!populating && dgv.CurrentCell != null) SetFocused(dgv.CurrentCell.RowIndex, false); };
            dgv.CellContentClick += (s, e) =>
            {
                if (populating || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var cell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell is DataGridViewButtonCell) PerformButtonClick(e.RowIndex, dgv.Columns[e.ColumnIndex].Tag as GridColumn);
                else if (cell is DataGridViewCheckBoxCell && !cell.ReadOnly) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            dgv.CurrentCellDirtyStateChanged += (s, e) => { if (dgv.CurrentCell is DataGridViewCheckBoxCell || dgv.CurrentCell is DataGridViewComboBoxCell) dgv.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            dgv.CellValueChanged += (s, e) =>
            {
                if (populating || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= rows.Count) return;
                var row = rows[e.RowIndex];
                var dcol = dgv.Columns[e.ColumnIndex];
                var value = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                var g = GridControl;
                if (g != null) g.Pushing = true;
                try
                {
                    if (dcol.Name == SelectorName) FieldAccess.Set(row, OptionsSelection.CheckBoxSelectorField, value is bool b && b);
                    else if (dcol.Tag is GridColumn gc)
                    {
                        if (GetCellEditor(e.RowIndex, gc) is RepositoryItemLookUpEdit lu)
                        {
                            var match = lu.Rows.Cast<object>().FirstOrDefault(r => lu.TextOf(r) == Convert.ToString(value));
                            value = match != null ? lu.ValueOf(match) : value;
                        }
                        FieldAccess.Set(row, gc.FieldName, value);
                    }
                }
                finally { if (g != null) g.Pushing = false; }
            };
            dgv.DataError += (s, e) => { e.ThrowException = false; };
        }

        // Fills the DataGridView from the visible rows; cells show the bound fields and write edits back into the rows.
        internal void Populate()
        {
            var g = GridControl;
            if (g == null || g.MainView != this || initCount > 0 || g.initCount > 0 || populating) return;
            var dgv = g.Grid;
            Wire(dgv);
            populating = true;
            try
            {
                cellEditors.Clear();
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                dgv.ReadOnly = false;
                var sel = OptionsSelection.CheckBoxSelectorField;
                bool hasSel = !string.IsNullOrEmpty(sel);
                if (hasSel) dgv.Columns.Add(new DataGridViewCheckBoxColumn { Name = SelectorName, HeaderText = "", Width = 30, SortMode = DataGridViewColumnSortMode.NotSortable });
                var cols = VisibleColumns.ToList();
                foreach (var c in cols)
                {
                    DataGridViewColumn dc;
                    if (IsPlainButton(c.ColumnEdit)) dc = new DataGridViewButtonColumn();
                    else if (c.ColumnEdit is RepositoryItemLookUpEdit lu)
                    {
                        var cb = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton, FlatStyle = FlatStyle.Flat };
                        foreach (var r in lu.Rows) cb.Items.Add(lu.TextOf(r));
                        dc = cb;
                    }
                    else if (IsCheckField(c)) dc = new DataGridViewCheckBoxColumn();
                    else { dc = new DataGridViewTextBoxColumn(); dc.DefaultCellStyle.Format = c.DisplayFormat.NetFormat; }
                    dc.HeaderText = c.Caption ?? c.FieldName;
                    dc.Name = c.Name ?? c.FieldName;
                    dc.Width = Math.Max(c.Width, 20);
                    // Every column is made NotSortable, so clicking a header does not sort the
                    // rows in this stub. DevExpress sorts by a header click by default.
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    dc.ReadOnly = ColumnReadOnly(c);
                    dc.Tag = c;
                    dgv.Columns.Add(dc);
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    var row = rows[i];
                    var dr = new DataGridViewRow();
                    dr.CreateCells(dgv);
                    int k = 0;
                    if (hasSel) dr.Cells[k++].Value = FieldAccess.Get(row, sel) is bool b && b;
                    foreach (var c in cols)
                    {
                        var value = FieldAccess.Get(row, c.FieldName);
                        var editor = c.ColumnEdit;
                        if (CustomRowCellEdit != null)
                        {
                            var args = new CustomRowCellEditEventArgs(i, c, editor);
                            CustomRowCellEdit(this, args);
                            if (args.RepositoryItem != editor) { editor = args.RepositoryItem; cellEditors[(i, c)] = editor; }
                        }
                        var cell = dr.Cells[k++];
                        if (IsPlainButton(editor))
                        {
                            if (!(cell is DataGridViewButtonCell)) { cell = new DataGridViewButtonCell(); dr.Cells[k - 1] = cell; }
                            cell.Value = ButtonCaption((RepositoryItemButtonEdit)editor, value, c);
                        }
                        else if (editor is RepositoryItemLookUpEdit lu)
                        {
                            var text = value == null || value is DBNull ? null : lu.TextOf(lu.RowOf(value) ?? value);
                            if (text != null && cell is DataGridViewComboBoxCell cc && !((DataGridViewComboBoxColumn)dgv.Columns[k - 1]).Items.Contains(text))
                                ((DataGridViewComboBoxColumn)dgv.Columns[k - 1]).Items.Add(text);
                            cell.Value = text;
                        }
                        else if (cell is DataGridViewCheckBoxCell) cell.Value = value is bool b && b;
                        else cell.Value = value is DBNull ? null : value;
                    }
                    ApplyFormatRules(row, dr, cols, hasSel ? 1 : 0);
                    dgv.Rows.Add(dr);
                }
            }
            finally { populating = false; }
            MoveCurrentCell(focused);
        }

        void ApplyFormatRules(object row, DataGridViewRow dr, List<GridColumn> cols, int offset)
        {
            foreach (var rule in FormatRules)
            {
                if (!rule.Enabled || rule.Rule == null || !rule.Rule.Fit(f => FieldAccess.Get(row, f), rule.Column?.FieldName)) continue;
                var app = rule.Rule.Appearance;
                // Only the rule's background colour is applied. Fore colour, font and the other
                // appearance settings are ignored here, unlike DevExpress, which applies the whole
                // appearance.
                if (!app.Options.UseBackColor || app.BackColor.IsEmpty) continue;
                if (rule.ApplyToRow || rule.Column == null) dr.DefaultCellStyle.BackColor = app.BackColor;
                else { int i = cols.IndexOf(rule.Column); if (i >= 0) dr.Cells[i + offset].Style.BackColor = app.BackColor; }
            }
        }

        void MoveCurrentCell(int handle)
        {
            var dgv = GridControl?.Grid;
            if (dgv == null || populating || GridControl.MainView != this) return;
            populating = true;
            try
            {
                if (handle >= 0 && handle < dgv.Rows.Count && dgv.Columns.Count > 0)
                {
                    var col = dgv.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                    if (col != null) dgv.CurrentCell = dgv.Rows[handle].Cells[col.Index];
                }
                else if (handle < 0) dgv.CurrentCell = null;
            }
            catch { }
            finally { populating = false; }
        }
    }
}
