using System.Drawing;
using System.Windows.Forms;
using BraleVel.ViewModels;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BraleVel.Modules
{
    /// <summary>
    /// The open job in Fabrication against its copy in GARRAREN, with the service types, the
    /// services and the history of the job's synchronizations.
    /// </summary>
    public class SyncJobDashboard : BaseModule
    {
        /// <summary>
        /// This is fetched from mvvmContext on each access rather than stored, so it always returns
        /// the view model the context currently holds.
        /// </summary>
        public SyncJobDashboardViewModel ViewModel => mvvmContext.GetViewModel<SyncJobDashboardViewModel>();
        /// <summary>
        /// Set once the fluent bindings exist, so later calls to InitViewModel only reload the view
        /// model and don't bind the same controls again.
        /// </summary>
        private bool IsBindingInitialized;

        private LabelControl lblAutodeskItems, lblAutodeskServices, lblGarrarenItems, lblGarrarenServices;
        private readonly LabelControl lblNoJob = new LabelControl { Location = new Point(20, 48), ForeColor = Color.DarkRed };
        private readonly ListBox lstServiceTypes = new ListBox { Location = new Point(20, 230), Size = new Size(240, 160) };
        private readonly ListBox lstServices = new ListBox { Location = new Point(280, 230), Size = new Size(240, 160) };
        private readonly GridControl gridSyncHistory = new GridControl { Location = new Point(20, 420), Size = new Size(760, 180) };

        public SyncJobDashboard() : base(typeof(SyncJobDashboardViewModel))
        {
            lblTitle.Text = "Job Sync Dashboard";
            lblAutodeskItems = AddCounter("Items in Fabrication", 20, 70);
            lblAutodeskServices = AddCounter("Services in Fabrication", 280, 70);
            lblGarrarenItems = AddCounter("Items in GARRAREN", 20, 140);
            lblGarrarenServices = AddCounter("Services in GARRAREN", 280, 140);

            // Each FieldName must match a property name on the items of SyncItems; a column whose
            // name doesn't match stays empty.
            var historyView = new GridView(gridSyncHistory);
            historyView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "SyncDate", Caption = "Date", Visible = true, Width = 120 },
                new GridColumn { FieldName = "FullName", Caption = "By", Visible = true, Width = 200 },
                new GridColumn { FieldName = "ItemCount", Caption = "Items", Visible = true, Width = 200 },
                new GridColumn { FieldName = "Services", Caption = "Service Types", Visible = true, Width = 200 },
            });
            Controls.AddRange(new Control[]
            {
                lblNoJob,
                new LabelControl { Text = "Service Types in GARRAREN", Location = new Point(20, 210) }, lstServiceTypes,
                new LabelControl { Text = "Services in GARRAREN", Location = new Point(280, 210) }, lstServices,
                new LabelControl { Text = "Sync History", Location = new Point(20, 400) }, gridSyncHistory,
            });
        }

        public override void InitViewModel()
        {
            // Init runs before JobExists is read below and before the first binding, so the
            // message and the bound controls start from freshly loaded values.
            ViewModel.Init();

            if (!IsBindingInitialized)
            {
                InitBindings();
            }
            // An empty string clears the message when the job exists. It is set on every call, so
            // it follows the latest Init.
            lblNoJob.Text = ViewModel.JobExists ? "" : "Job was never synchronized with GARRAREN. Send it from Job Items first.";
        }

        private void InitBindings()
        {
            var fluent = mvvmContext.OfType<SyncJobDashboardViewModel>();
            fluent.SetBinding(lblAutodeskItems, ed => ed.Text, x => x.AutodeskJobItems);
            fluent.SetBinding(lblAutodeskServices, ed => ed.Text, x => x.AutodeskJobServices);
            fluent.SetBinding(lblGarrarenItems, ed => ed.Text, x => x.GarrarenAddinJobItems);
            fluent.SetBinding(lblGarrarenServices, ed => ed.Text, x => x.GarrarenAddinJobServices);
            fluent.SetBinding(lstServiceTypes, ed => ed.DataSource, x => x.ServiceTypes);
            fluent.SetBinding(lstServices, ed => ed.DataSource, x => x.Services);
            fluent.SetBinding(gridSyncHistory, ed => ed.DataSource, x => x.SyncItems);

            IsBindingInitialized = true;
        }
    }
}
