using System.Drawing;
using System.Windows.Forms;
using BraleVel.ViewModels;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;

namespace BraleVel.Modules
{
    /// <summary>
    /// The open job as GARRAREN has it: counters, item availability, and the team with logos.
    /// </summary>
    public class ProjectDashboard : BaseModule
    {
        public ProjectDashboardViewModel ViewModel => mvvmContext.GetViewModel<ProjectDashboardViewModel>();
        private bool IsBindingInitialized;

        private LabelControl lblBackOrders, lblTotalItems, lblLastSent, lblWithoutActivePrice, lblQuotes, lblDeliveries;
        private readonly LabelControl lblNoJob = new LabelControl { Location = new Point(20, 48), ForeColor = Color.DarkRed };
        private readonly ChartControl chartAvailability = new ChartControl { Location = new Point(20, 230), Size = new Size(460, 180) };
        private readonly ImageList teamLogos = new ImageList { ImageSize = new Size(32, 32) };
        private readonly ListView lvTeam = new ListView { View = View.Details, Location = new Point(500, 230), Size = new Size(300, 180) };

        public ProjectDashboard() : base(typeof(ProjectDashboardViewModel))
        {
            lblTitle.Text = "Project Dashboard";
            lblBackOrders = AddCounter("Fabrication Shop Back Orders", 20, 70);
            lblTotalItems = AddCounter("Total Items", 280, 70);
            lblLastSent = AddCounter("Items Last Sent to GARRAREN", 540, 70);
            lblWithoutActivePrice = AddCounter("Items Without an Active Price", 20, 140);
            lblQuotes = AddCounter("Quotes Since Last Login", 280, 140);
            lblDeliveries = AddCounter("Expected Vendor Deliveries", 540, 140);

            chartAvailability.SeriesTemplate.ArgumentDataMember = "Argument";
            chartAvailability.SeriesTemplate.ValueDataMembersSerializable = "Value";
            lvTeam.SmallImageList = teamLogos;
            lvTeam.Columns.Add("Team", 280);
            Controls.AddRange(new Control[]
            {
                lblNoJob,
                new LabelControl { Text = "Item Availability", Location = new Point(20, 210) }, chartAvailability,
                new LabelControl { Text = "Team", Location = new Point(500, 210) }, lvTeam,
            });
        }

        public override void InitViewModel()
        {
            ViewModel.Init();

            if (!IsBindingInitialized)
            {
                InitBindings();
            }
            lblNoJob.Text = ViewModel.JobExists ? "" : "Job was never synchronized with GARRAREN. Send it from Job Items first.";
            ShowTeam();
        }

        private void InitBindings()
        {
            var fluent = mvvmContext.OfType<ProjectDashboardViewModel>();
            fluent.SetBinding(lblBackOrders, ed => ed.Text, x => x.CurrentFabShopBackOrders);
            fluent.SetBinding(lblTotalItems, ed => ed.Text, x => x.TotalItems);
            fluent.SetBinding(lblLastSent, ed => ed.Text, x => x.JobItemsLastSentToGARRAREN);
            fluent.SetBinding(lblWithoutActivePrice, ed => ed.Text, x => x.ItemsWithoutActivePrice);
            fluent.SetBinding(lblQuotes, ed => ed.Text, x => x.QuotesSinceLastLogin);
            fluent.SetBinding(lblDeliveries, ed => ed.Text, x => x.ExpectedVendorDeliveries);
            fluent.SetBinding(chartAvailability, ed => ed.DataSource, x => x.JobAvailabilityStatuses);

            IsBindingInitialized = true;
        }

        private void ShowTeam()
        {
            lvTeam.Items.Clear();
            teamLogos.Images.Clear();
            foreach (var team in ViewModel.Teams ?? new List<BraneNo.Models.Team>())
            {
                if (team.Organization == null) continue;
                if (team.OrganizationLogo != null)
                    teamLogos.Images.Add(team.Organization.GarrarenOrgId, team.OrganizationLogo);
                lvTeam.Items.Add(new ListViewItem(team.Organization.Name, team.Organization.GarrarenOrgId));
            }
        }
    }
}
