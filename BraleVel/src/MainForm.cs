using System;
using System.Drawing;
using System.Windows.Forms;
using BraleVel.Modules;
using BraleVel.Utils;
using BraleVel.ViewModels;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.XtraEditors;

namespace BraleVel
{
    /// <summary>
    /// The add-in's window: a navigation tree on the left, the header with the version and the
    /// job, and the container that hosts the module MainViewModel selects.
    /// </summary>
    public class MainForm : XtraForm, IMainModule
    {
        private readonly TreeView navigation = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
        private readonly Panel container = new Panel { Dock = DockStyle.Fill };
        private readonly LabelControl lblHeader = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.None, Height = 24, Padding = new Padding(6, 4, 0, 0) };

        public MainViewModel ViewModel { get; }

        public MainForm()
        {
            // Set before the view model exists, so code that reads AppProvider.MainForm while the
            // view model is being built already finds this form.
            AppProvider.MainForm = this;
            Text = "BraleVel";
            Size = new Size(1500, 850);
            // The last-added control docks first. The header spans the top, the tree takes the
            // left edge below it, and the container fills the rest, so reordering these adds
            // changes the layout.
            Controls.Add(container);
            Controls.Add(navigation);
            Controls.Add(lblHeader);
            // Each Tag is either a ModuleType, opened through the view model, or an Action that
            // builds its screen itself.
            AddNavigation(null, "Add-in Dashboard", ModuleType.AddinDashboard);
            AddNavigation(null, "Price Management", ModuleType.PriceManagementDashboard);
            // The cast gives the lambda a delegate type, so it can be stored as an object Tag.
            AddNavigation(null, "Price Updates", (Action)(() => accPriceUpdates_Click(null, null)));
            AddNavigation(null, "Price Update History", (Action)(() => { var history = new PriceUpdateHistory(); AddUserControlToContainer(history); history.GetCatalogUpdates(); }));
            AddNavigation(null, "Quotes", (Action)(() => accQuotes_Click(null, null)));
            AddNavigation(null, "Project Dashboard", ModuleType.ProjectDashboard);
            AddNavigation(null, "Job Sync", ModuleType.SyncJobDashboard);
            AddNavigation(null, "Job Items", ModuleType.JobDetails);
            AddNavigation(null, "Draft RFQ", ModuleType.DraftRFQ);
            AddNavigation(null, "RFQs", (Action)(() => AddUserControlToContainer(new RFQList())));
            // Clicking Settings itself opens nothing, since Navigate skips AddinSettings.
            var settings = AddNavigation(null, "Settings", ModuleType.AddinSettings);
            AddNavigation(settings, "Account", ModuleType.Login);
            AddNavigation(settings, "Fabrication Settings", ModuleType.FabricationSettings);
            AddNavigation(settings, "Profile Settings", ModuleType.ProfileSettings);
            AddNavigation(settings, "Material Vendors", ModuleType.MaterialVendorsDashboard);
            navigation.ExpandAll();
            // NodeMouseClick also fires on the node already selected, so clicking it again reopens
            // the screen. Selecting a node by keyboard does not navigate.
            navigation.NodeMouseClick += (s, e) => Navigate(e.Node.Tag);

            ViewModel = ViewModelSource.Create(() => new MainViewModel(this));
            // A module that is not allowed is swapped for the Account screen instead of being
            // shown.
            ViewModel.ModuleAdded += (s, e) => { if (Allowed(ViewModel.SelectedModuleType)) AddUserControlToContainer((Control)s); else ViewModel.SelectedModuleType = ModuleType.Login; };
            ViewModel.ModuleRemoved += (s, e) => container.Controls.Remove((Control)s);
            ((System.ComponentModel.INotifyPropertyChanged)ViewModel).PropertyChanged += (s, e) => UpdateHeader();
            UpdateHeader();
            // With no stored user name, or while the subscription has ended, the form opens on the
            // Account screen.
            ViewModel.SelectModule(string.IsNullOrEmpty(ViewModel.LocalSettings?.Username) || !Allowed(ModuleType.AddinDashboard) ? ModuleType.Login : ModuleType.AddinDashboard);
        }

        private TreeNode AddNavigation(TreeNode parent, string text, object target)
        {
            var node = new TreeNode(text) { Tag = target };
            (parent?.Nodes ?? navigation.Nodes).Add(node);
            return node;
        }

        private void Navigate(object target)
        {
            if (!Allowed(target))
                return;
            if (target is Action open)
                open();
            else if (target is ModuleType moduleType && moduleType != ModuleType.AddinSettings)
                ViewModel.SelectModule(moduleType);
        }

        // While the subscription has ended (MainViewModel.Expired) only the Account screen opens; anything else tells the user so.
        private bool Allowed(object target)
        {
            // The pattern matches only boxed ModuleType values, so every Action target is refused
            // while expired.
            if (!ViewModel.Expired || target is ModuleType.Login or ModuleType.Unknown)
                return true;
            ServiceContainer.Default.GetService<IMessageBoxService>().ShowMessage("Your GARRAREN subscription has ended. Only the Account screen is available.", "Subscription ended", MessageButton.OK, MessageIcon.Warning);
            return false;
        }

        private void UpdateHeader()
        {
            lblHeader.Text = $"{ViewModel?.Version}    Job: {ViewModel?.JobNumber} {ViewModel?.JobName}";
        }

        public void AddUserControlToContainer(Control control)
        {
            // A screen outside the module frame leaves no module selected, so selecting any module afterwards shows it.
            if (control != ViewModel.SelectedModule)
                ViewModel.SelectModule(ModuleType.Unknown);
            container.Controls.Clear();
            control.Dock = DockStyle.Fill;
            container.Controls.Add(control);
        }

        public void accQuotes_Click(object sender, EventArgs e)
        {
            AddUserControlToContainer(new QuoteList());
        }

        public void accPriceUpdates_Click(object sender, EventArgs e)
        {
            var priceUpdate = new PriceUpdate();
            AddUserControlToContainer(priceUpdate);
            priceUpdate.GetCatalogUpdates();
        }
    }
}
