// Stand-in for the DevExpress editors (DevExpress is not served here): EditValue editors, buttons, labels, containers and their repository items, built on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Combo, Glyph }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); ToolTip = toolTip; Tag = tag;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Every predefined kind is drawn as text here: the caption if set, otherwise "X" for
        /// Delete, "+" for Plus, "-" for Minus and "..." for any other kind. DevExpress draws a
        /// glyph for each kind instead.
        /// </summary>
        internal string DisplayText => !string.IsNullOrEmpty(Caption) ? Caption
            : Kind == ButtonPredefines.Delete ? "X" : Kind == ButtonPredefines.Plus ? "+" : Kind == ButtonPredefines.Minus ? "-" : "...";
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal Action Changed;
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
            HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort)
        { FieldName = fieldName; Caption = caption; Width = width; Visible = visible; FormatType = formatType; FormatString = formatString; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }
    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        internal Action Changed;
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public bool UseMaskAsDisplayFormat { get; set; }
        public string EditMask { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Action Changed;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// BeginInit does nothing in this stub, so each property change made before EndInit still
        /// raises Changed and reloads the owning editor at once. DevExpress defers those updates
        /// until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Changed?.Invoke(); }
        protected void OnChanged() => Changed?.Invoke();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
        public string NullText { get; set; } = "";
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Changed = OnChanged; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event EventHandler Click;
        public event ButtonPressedEventHandler ButtonClick;
        // Raises ButtonClick for the button and then Click, as a press on the in-cell or stand-alone button does.
        public void PerformClick(object sender, EditorButton button = null)
        {
            button ??= Buttons.FirstOrDefault() ?? new EditorButton();
            ButtonClick?.Invoke(sender ?? this, new ButtonPressedEventArgs(button));
            Click?.Invoke(sender ?? this, EventArgs.Empty);
        }
        internal string ButtonText => Buttons.Where(b => b.Visible).Select(b => b.Caption).FirstOrDefault(c => !string.IsNullOrEmpty(c));
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed = OnChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource; string displayMember, valueMember;
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public DefaultBoolean AllowNullInput { get; set; }
        internal IList Rows => FieldAccess.ResolveList(dataSource);
        internal object ValueOf(object row) => string.IsNullOrEmpty(valueMember) ? row : FieldAccess.Get(row, valueMember);
        internal string TextOf(object row)
        {
            if (row == null) return "";
            var v = string.IsNullOrEmpty(displayMember) ? row : FieldAccess.Get(row, displayMember);
            return Convert.ToString(v) ?? "";
        }
        internal object RowOf(object value)
        {
            if (value == null) return null;
            foreach (var r in Rows) { if (ReferenceEquals(r, value) || FieldAccess.ValuesEqual(ValueOf(r), value)) return r; }
            return null;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = OnChanged; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public DevExpress.XtraEditors.RadioGroupItemsLayout ItemsLayout { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        string caption;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
    }
}

namespace DevExpress.XtraEditors
{
    public enum FormatCondition { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum RadioGroupItemsLayout { Default, Column, Flow }

    public abstract class FormatConditionRuleBase
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        internal abstract bool Fit(Func<string, object> field, string columnField);
    }
    public class FormatConditionRuleValue : FormatConditionRuleBase
    {
        public FormatCondition Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        internal override bool Fit(Func<string, object> field, string columnField)
        {
            var v = field(columnField);
            // Only Equal and NotEqual are evaluated in this stub, and every other condition, such
            // as Between, Less or Greater, never matches. DevExpress evaluates all of them.
            return Condition == FormatCondition.Equal ? FieldAccess.ValuesEqual(v, Value1)
                 : Condition == FormatCondition.NotEqual && !FieldAccess.ValuesEqual(v, Value1);
        }
    }
    public class FormatConditionRuleExpression : FormatConditionRuleBase
    {
        public string Expression { get; set; }
        // Understands the "[Not] IsNullOrEmpty([field])" form the callers use.
        internal override bool Fit(Func<string, object> field, string columnField)
        {
            // Any expression not in this form never matches in this stub, unlike DevExpress, which
            // evaluates its full criteria language.
            var m = System.Text.RegularExpressions.Regex.Match(Expression ?? "", @"^\s*(Not\s+)?IsNullOrEmpty\(\[([^\]]+)\]\)\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (!m.Success) return false;
            var v = field(m.Groups[2].Value);
            bool empty = v == null || v is DBNull || Convert.ToString(v).Length == 0;
            return m.Groups[1].Success ? !empty : empty;
        }
    }

    internal static class BindingPush
    {
        // Writes the control's value to its bound source right away, whatever the binding's update mode.
        public static void Push(Control c, string property)
        {
            foreach (Binding b in c.DataBindings)
                if (b.PropertyName == property && b.DataSourceUpdateMode != DataSourceUpdateMode.Never && b.IsBinding)
                    try { if (b.DataSourceNullValue is DBNull) b.DataSourceNullValue = null; b.WriteValue(); } catch { } // an empty editor writes null, not DBNull
        }
    }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public new BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; } }
    }
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { ForeColor = Color.Blue; Cursor = Cursors.Hand; Font = new Font(Font, FontStyle.Underline); }
    }

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public ImageLocation Location { get; set; }
    }
    public class SimpleButton : Button
    {
        /// <summary>
        /// The image options are stored but never drawn, so the button shows only its Text.
        /// DevExpress paints the image.
        /// </summary>
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        // The preferred size fits the caption, whatever size the designer set (TablePanel's AutoSize columns read it).
        public override Size GetPreferredSize(Size proposedSize) => TextRenderer.MeasureText(Text, Font) + new Size(24, 12);
    }
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        /// <summary>
        /// The menu opens only when this method is called, because a click on the button itself
        /// does not open it here. In DevExpress, the arrow part opens the drop-down.
        /// </summary>
        public void ShowDropDown()
        {
            if (DropDownControl is DevExpress.XtraBars.PopupMenu pm) pm.ShowPopup(this, new Point(0, Height));
            else if (DropDownControl is ContextMenuStrip cms) cms.Show(this, new Point(0, Height));
        }
    }

    // Common base of the EditValue editors: EditValue with EditValueChanging (cancellable) and EditValueChanged,
    // pushed at once to a WinForms Binding on "EditValue".
    public abstract class BaseEdit : Control
    {
        object editValue;
        protected bool updating;
        protected BaseEdit() { Size = new Size(100, 20); }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        [Bindable(true)]
        public virtual object EditValue { get => editValue; set => SetEditValue(value, true); }
        protected bool SetEditValue(object value, bool updateDisplay)
        {
            if (Equals(editValue, value)) { if (updateDisplay) ShowValue(); return true; }
            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            if (args.Cancel) { ShowValue(); return false; }
            editValue = args.NewValue;
            if (updateDisplay || !Equals(args.NewValue, value)) ShowValue();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            BindingPush.Push(this, nameof(EditValue));
            return true;
        }
        void ShowValue() { updating = true; try { UpdateDisplay(); } finally { updating = false; } }
        protected abstract void UpdateDisplay();
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        protected readonly RepositoryItem properties;
        public TextEdit()
        {
            properties = CreateProperties();
            Controls.Add(box);
            box.TextChanged += (s, e) => { if (!updating) SetEditValue(box.Text, false); };
        }
        protected virtual RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)properties;
        public override string Text { get => box.Text; set => EditValue = value; }
        /// <summary>
        /// Only DisplayFormat is applied to the text box in this stub. Properties.Mask, EditFormat,
        /// NullText and ReadOnly have no effect on it, whereas DevExpress masks the input, shows
        /// NullText for an empty value and blocks edits when ReadOnly is set.
        /// </summary>
        protected override void UpdateDisplay() => box.Text = FieldAccess.Format(EditValue, Properties.DisplayFormat);
    }
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { box.Multiline = true; box.ScrollBars = ScrollBars.Vertical; Size = new Size(100, 96); }
        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)properties;
    }

    public class ComboBoxEdit : BaseEdit
    {
        readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
        public ComboBoxEdit()
        {
            Controls.Add(combo);
            Properties.Changed = () => { updating = true; try { combo.Items.Clear(); combo.Items.AddRange(Properties.Items.ToArray()); combo.Text = Convert.ToString(EditValue); } finally { updating = false; } };
            combo.TextChanged += (s, e) => { if (!updating) SetEditValue(combo.Text, false); };
            combo.SelectedIndexChanged += (s, e) => { if (!updating && combo.SelectedIndex >= 0) SetEditValue(combo.SelectedItem, false); };
        }
        public RepositoryItemComboBox Properties { get; } = new RepositoryItemComboBox();
        public int SelectedIndex { get => Properties.Items.IndexOf(EditValue); set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        public override string Text { get => combo.Text; set => EditValue = value; }
        protected override void UpdateDisplay()
        {
            int i = Properties.Items.IndexOf(EditValue);
            if (i >= 0) combo.SelectedIndex = i; else { combo.SelectedIndex = -1; combo.Text = Convert.ToString(EditValue); }
        }
    }

    public class DateEdit : BaseEdit
    {
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short };
        public DateEdit()
        {
            Controls.Add(picker);
            picker.ValueChanged += (s, e) => { if (!updating) SetEditValue(picker.Value, false); };
        }
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }
        public override object EditValue { get => base.EditValue; set => base.EditValue = value is DBNull ? null : value; }
        protected override void UpdateDisplay()
        {
            // A null value, or a date outside the picker's range, leaves the picker showing its
            // previous date. DevExpress's DateEdit shows an empty box for null.
            if (EditValue is DateTime d && d >= picker.MinDate && d <= picker.MaxDate) picker.Value = d;
        }
    }

    public class LookUpEdit : BaseEdit
    {
        readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        List<object> rows = new List<object>();
        public LookUpEdit()
        {
            Controls.Add(combo);
            Controls.Add(buttons);
            Properties.Changed = Reload;
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (updating) return;
                var row = combo.SelectedIndex >= 0 ? rows[combo.SelectedIndex] : null;
                SetEditValue(Properties.ValueOf(row), false);
            };
        }
        public RepositoryItemLookUpEdit Properties { get; } = new RepositoryItemLookUpEdit();
        public object GetSelectedDataRow() => Properties.RowOf(EditValue);
        public override string Text { get => combo.Text; set { } }
        void Reload()
        {
            updating = true;
            try
            {
                rows = Properties.Rows.Cast<object>().ToList();
                combo.Items.Clear();
                // Only the display text of each row is listed, and Properties.Columns is never
                // read. DevExpress shows a multi-column popup built from those columns.
                foreach (var r in rows) combo.Items.Add(Properties.TextOf(r));
                buttons.Controls.Clear();
                foreach (var b in Properties.Buttons.Where(b => b.Kind != ButtonPredefines.Combo && b.Kind != ButtonPredefines.DropDown && b.Visible))
                {
                    var btn = new Button { Text = b.DisplayText, AutoSize = true, Height = 20, Margin = Padding.Empty, Enabled = b.Enabled, Tag = b };
                    btn.Click += (s, e) => Properties.PerformClick(this, b);
                    buttons.Controls.Add(btn);
                }
                UpdateDisplay();
            }
            finally { updating = false; }
        }
        protected override void UpdateDisplay()
        {
            var row = Properties.RowOf(EditValue);
            combo.SelectedIndex = row == null ? -1 : rows.IndexOf(row);
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoSize = true;
            Properties.Changed = () => { if (Properties.Caption != null) Text = Properties.Caption; };
        }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler EditValueChanged;
        [Bindable(true)]
        public object EditValue
        {
            get => Checked;
            set => Checked = value is bool b ? b : value != null && !(value is DBNull) && Convert.ToBoolean(value);
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            BindingPush.Push(this, nameof(EditValue));
        }
    }

    public class RadioGroup : BaseEdit
    {
        /// <summary>
        /// Items always flow in a wrapping panel. Properties.Columns, ItemsLayout and
        /// GlyphAlignment are not applied in this stub, unlike DevExpress, which lays out the items
        /// by them.
        /// </summary>
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = true };
        int selectedIndex = -1;
        public RadioGroup()
        {
            Controls.Add(panel);
            Properties.Changed = Reload;
        }
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                SetEditValue(value >= 0 ? Properties.Items[value].Value : null, false);
                ShowChecks();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void Reload()
        {
            panel.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int idx = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true, AutoCheck = false };
                rb.Click += (s, e) => SelectedIndex = idx;
                panel.Controls.Add(rb);
            }
            ShowChecks();
        }
        void ShowChecks()
        {
            for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == selectedIndex;
        }
        protected override void UpdateDisplay()
        {
            int i = -1;
            for (int k = 0; k < Properties.Items.Count; k++) if (FieldAccess.ValuesEqual(Properties.Items[k].Value, EditValue)) { i = k; break; }
            if (i != selectedIndex && (i >= 0 || EditValue == null)) { selectedIndex = i; ShowChecks(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }
    }

    // Shows Properties.Caption (or the URL) as a link; a click opens the URL held in Text/EditValue.
    public class HyperLinkEdit : BaseEdit
    {
        readonly LinkLabel link = new LinkLabel { Dock = DockStyle.Fill, AutoSize = false };
        string url = "";
        public HyperLinkEdit()
        {
            Controls.Add(link);
            Properties.Changed = UpdateDisplay;
            link.LinkClicked += (s, e) => OpenLink();
        }
        public RepositoryItemHyperLinkEdit Properties { get; } = new RepositoryItemHyperLinkEdit();
        public override string Text
        {
            get => url;
            set { value ??= ""; if (value == url) return; url = value; EditValue = value; UpdateDisplay(); OnTextChanged(EventArgs.Empty); }
        }
        public event EventHandler OpenLinkClicked;
        public void OpenLink()
        {
            var target = Convert.ToString(EditValue ?? url);
            OpenLinkClicked?.Invoke(this, EventArgs.Empty);
            if (!string.IsNullOrEmpty(target)) try { Process.Start(target); } catch { }
        }
        protected override void UpdateDisplay()
        {
            var target = Convert.ToString(EditValue);
            if (target != null && target != url) { url = target; }
            link.Text = string.IsNullOrEmpty(Properties.Caption) ? url : Properties.Caption;
        }
    }

    public enum NavigatorButtonType { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, EndEdit, CancelEdit }
    public class NavigatorButton
    {
        internal Button Control;
        internal Action Action;
        public bool Enabled { get => Control.Enabled; set => Control.Enabled = value; }
        public bool Visible { get => Control.Visible; set => Control.Visible = value; }
        public void DoClick() => Action?.Invoke();
    }
    public class NavigatorButtons
    {
        public NavigatorButton First { get; internal set; }
        public NavigatorButton PrevPage { get; internal set; }
        public NavigatorButton Prev { get; internal set; }
        public NavigatorButton Next { get; internal set; }
        public NavigatorButton NextPage { get; internal set; }
        public NavigatorButton Last { get; internal set; }
        public NavigatorButton Append { get; internal set; }
        public NavigatorButton Remove { get; internal set; }
        public NavigatorButton EndEdit { get; internal set; }
        public NavigatorButton CancelEdit { get; internal set; }
    }

    // Moves the Position of its BindingSource (DataSource) with first/previous/next/last buttons.
    public class DataNavigator : Control
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        readonly Label info = new Label { AutoSize = true, Margin = new Padding(6, 6, 6, 0) };
        object dataSource;
        public DataNavigator()
        {
            Size = new Size(300, 24);
            Controls.Add(panel);
            BindingSource B() => dataSource as BindingSource;
            Buttons.First = Make("|<", () => B()?.MoveFirst());
            Buttons.PrevPage = Make("<<", () => { var b = B(); if (b != null) b.Position = Math.Max(0, b.Position - 10); });
            Buttons.Prev = Make("<", () => B()?.MovePrevious());
            panel.Controls.Add(info);
            Buttons.Next = Make(">", () => B()?.MoveNext());
            Buttons.NextPage = Make(">>", () => { var b = B(); if (b != null) b.Position = Math.Min(b.Count - 1, b.Position + 10); });
            Buttons.Last = Make(">|", () => B()?.MoveLast());
            Buttons.Append = Make("+", () => B()?.AddNew());
            Buttons.Remove = Make("-", () => { var b = B(); if (b != null && b.Count > 0) b.RemoveCurrent(); });
            Buttons.EndEdit = Make("ok", () => B()?.EndEdit());
            Buttons.CancelEdit = Make("x", () => B()?.CancelEdit());
        }
        NavigatorButton Make(string text, Action act)
        {
            var b = new Button { Text = text, Width = 28, Height = 22, Margin = new Padding(1) };
            var nb = new NavigatorButton { Control = b, Action = () => { act(); ShowInfo(); } };
            b.Click += (s, e) => nb.DoClick();
            panel.Controls.Add(b);
            return nb;
        }
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is BindingSource old) { old.PositionChanged -= Changed; old.ListChanged -= Changed; }
                dataSource = value;
                if (dataSource is BindingSource bs) { bs.PositionChanged += Changed; bs.ListChanged += Changed; }
                ShowInfo();
            }
        }
        void Changed(object s, EventArgs e) => ShowInfo();
        void ShowInfo()
        {
            var bs = dataSource as BindingSource;
            info.Text = bs == null || bs.Count == 0 ? "0 of 0" : $"{bs.Position + 1} of {bs.Count}";
        }
    }
}
