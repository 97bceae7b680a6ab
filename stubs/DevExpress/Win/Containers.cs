// Stand-in for the DevExpress tab control, bar menus and layout control (DevExpress is not served here), built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabOrientation { Default, Horizontal, Vertical }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public PageAppearance Appearance { get; } = new PageAppearance();
    }

    // A TabControl with a strip of real buttons above it for the custom header buttons; pressing one raises CustomHeaderButtonClick.
    public class XtraTabControl : UserControl, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Custom header buttons go in this separate strip of WinForms buttons above the tabs, not
        /// inside the tab header as in DevExpress. Each one shows only its caption or tag text: its
        /// Kind glyph, image and tool tip are not drawn.
        /// </summary>
        readonly FlowLayoutPanel header = new FlowLayoutPanel { Dock = DockStyle.Top, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, WrapContents = false };
        public XtraTabControl()
        {
            Controls.Add(tabs);
            Controls.Add(header);
            // The strip is rebuilt only when buttons are added, removed or cleared. Changing
            // Caption, Enabled or Visible on a button already in the collection leaves its
            // WinForms button as it was, while DevExpress updates the header.
            CustomHeaderButtons.Changed = BuildHeader;
        }
        public TabControl.TabPageCollection TabPages => tabs.TabPages;
        public XtraTabPage SelectedTabPage { get => tabs.SelectedTab as XtraTabPage; set => tabs.SelectedTab = value; }
        public int SelectedTabPageIndex { get => tabs.SelectedIndex; set => tabs.SelectedIndex = value; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;
        /// <summary>
        /// Stored only, and the tabs keep their horizontal headers whatever it is set to. The
        /// appearance and look-and-feel settings below are likewise never applied.
        /// </summary>
        public TabOrientation HeaderOrientation { get; set; }
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }

        public void PerformCustomHeaderButtonClick(CustomHeaderButton button) => CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs(button, SelectedTabPage));
        public CustomHeaderButton FindCustomHeaderButton(object tag) => CustomHeaderButtons.FirstOrDefault(b => Equals(b.Tag, tag) || b.Caption == Convert.ToString(tag));

        void BuildHeader()
        {
            header.Controls.Clear();
            foreach (var b in CustomHeaderButtons.Where(b => b.Visible).Reverse())
            {
                var text = !string.IsNullOrEmpty(b.Caption) ? b.Caption : Convert.ToString(b.Tag);
                var btn = new Button { Text = text, AutoSize = true, Enabled = b.Enabled, Tag = b, Height = 26 };
                if (b.Width > 0) btn.MinimumSize = new Size(b.Width, 0);
                var hb = b;
                btn.Click += (s, e) => PerformCustomHeaderButtonClick(hb);
                header.Controls.Add(btn);
            }
        }
    }
}

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton : EditorButton
    {
        public CustomHeaderButton() { }
        public CustomHeaderButton(ButtonPredefines kind) : base(kind) { }
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, EditorButtonImageOptions imageOptions,
            SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); ToolTip = toolTip; Tag = tag;
        }
    }
    public class CustomHeaderButtonCollection : Collection<CustomHeaderButton>
    {
        internal Action Changed;
        public void AddRange(CustomHeaderButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, CustomHeaderButton item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(CustomHeaderButton button, XtraTabPage activePage) { Button = button; ActivePage = activePage; }
        public CustomHeaderButton Button { get; }
        public XtraTabPage ActivePage { get; }
    }
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemLink { public BarItemLink(BarItem item) { Item = item; } public BarItem Item { get; } }

    public class BarItem : Component
    {
        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this, new BarItemLink(this)));
    }
    public class BarButtonItem : BarItem { }

    public class BarDockControl : Control
    {
        /// <summary>
        /// Always hidden and empty, and BarManager builds no bars, so in this stub bar items reach
        /// the screen only through PopupMenu.
        /// </summary>
        public BarDockControl() { Size = Size.Empty; Visible = false; }
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    // A context menu whose entries are the linked bar items; choosing one raises the item's ItemClick.
    public class PopupMenu : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public ContextMenuStrip Menu { get; private set; }
        public void ShowPopup(Control owner, Point location)
        {
            Menu?.Dispose();
            Menu = new ContextMenuStrip();
            // BeginGroup is not read, so no separator is put before a group, as DevExpress does.
            foreach (var l in LinksPersistInfo.Where(l => l.Item != null))
            {
                var item = l.Item;
                Menu.Items.Add(new ToolStripMenuItem(item.Caption, null, (s, e) => item.PerformClick()) { Enabled = item.Enabled });
            }
            Menu.Show(owner, location);
        }
        public void ShowPopup(Point screenPoint) { ShowPopup(null, screenPoint); }
    }
}

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size Size { get; set; }
        public object Tag { get; set; }
        internal virtual Control Visual => null;
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        readonly Panel panel = new Panel { Height = 4, Margin = Padding.Empty };
        internal override Control Visual => panel;
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Panel panel;
        public Control Control { get; set; }
        internal override Control Visual
        {
            get
            {
                if (panel != null) return panel;
                if (string.IsNullOrEmpty(Text) || !TextVisible) return Control;
                panel = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
                panel.Controls.Add(new Label { Text = Text, AutoSize = true });
                panel.Controls.Add(Control);
                return panel;
            }
        }
    }

    // A captioned (optionally collapsible) group whose items are stacked top to bottom.
    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        readonly Panel box = new Panel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(0, 0, 0, 6) };
        readonly Button header = new Button { Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat, Height = 24 };
        readonly FlowLayoutPanel content = new FlowLayoutPanel { Dock = DockStyle.Top, FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
        bool expanded = true, expandButtonVisible;
        string text;
        public LayoutControlGroup()
        {
            box.Controls.Add(content);
            box.Controls.Add(header);
            // The whole caption button toggles Expanded, with the arrow drawn as text, where
            // DevExpress has a separate expand button.
            header.Click += (s, e) => { if (expandButtonVisible) Expanded = !Expanded; };
            UpdateHeader();
        }
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public override string Text { get => text; set { text = value; UpdateHeader(); } }
        public bool ExpandButtonVisible { get => expandButtonVisible; set { expandButtonVisible = value; UpdateHeader(); } }
        public bool Expanded { get => expanded; set { expanded = value; content.Visible = value; UpdateHeader(); } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        internal override Control Visual => box;
        internal FlowLayoutPanel Content => content;
        void UpdateHeader()
        {
            header.Text = (expandButtonVisible ? (expanded ? "▾ " : "▸ ") : "") + text;
            header.Visible = !string.IsNullOrEmpty(text) || expandButtonVisible;
        }
        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            AddItem(item);
            return item;
        }
        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            Items.Add(item);
            if (item.Visual != null) content.Controls.Add(item.Visual);
            return item;
        }
        public LayoutControlItem AddItem() => (LayoutControlItem)AddItem(new LayoutControlItem());
        public LayoutControlGroup AddGroup()
        {
            var g = new LayoutControlGroup();
            AddItem(g);
            return g;
        }
        internal void ClearItems()
        {
            foreach (var i in Items) if (i is LayoutControlGroup g) g.ClearItems();
            Items.Clear();
            content.Controls.Clear();
        }
        internal void SetWidth(int w)
        {
            box.MinimumSize = new Size(w, 0);
            header.Width = w;
            foreach (var g in Items.OfType<LayoutControlGroup>()) g.SetWidth(Math.Max(40, w - 8));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlOptionsView { public DefaultBoolean AllowExpandAnimation { get; set; } }
    public class LayoutControlCustomizationFormOptions { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }
    public class LayoutAppearanceCollection { public AppearanceObject Control { get; } = new AppearanceObject(); }

    // Hosts its Root group in a scrolling panel; groups and items can be added and cleared at run time.
    public class LayoutControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// Items are stacked top to bottom in flow panels instead of being placed on the DevExpress
        /// layout grid. Item Size, GroupBordersVisible, EnableIndentsWithoutBorders and the option
        /// objects are stored but play no part in the layout.
        /// </summary>
        LayoutControlGroup root;
        public LayoutControl() { AutoScroll = true; Root = new LayoutControlGroup(); }
        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) Controls.Remove(root.Visual);
                root = value ?? new LayoutControlGroup();
                root.Visual.Location = Point.Empty;
                Controls.Add(root.Visual);
                BestFit();
            }
        }
        public LayoutControlOptionsView OptionsView { get; } = new LayoutControlOptionsView();
        public LayoutControlCustomizationFormOptions OptionsCustomizationForm { get; } = new LayoutControlCustomizationFormOptions();
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        public LayoutControlGroup AddGroup() => root.AddGroup();
        public LayoutControlGroup AddGroup(string text) { var g = root.AddGroup(); g.Text = text; return g; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) => root.AddItem(item);
        public LayoutControlItem AddItem(string text, Control control) => root.AddItem(text, control);
        public void Clear() => Clear(true, true);
        /// <summary>
        /// Both arguments are ignored: items and their controls are taken out of the layout but
        /// never disposed, unlike DevExpress when disposeItemAndControls is true.
        /// </summary>
        public void Clear(bool clearHiddenItems, bool disposeItemAndControls) => root.ClearItems();
        public void BestFit() => root?.SetWidth(Math.Max(60, ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 4));
        protected override void OnResize(EventArgs eventargs) { base.OnResize(eventargs); BestFit(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}
