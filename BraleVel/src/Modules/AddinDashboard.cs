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
    /// The add-in's home: counters since the last login, the news with manufacturer logos and the alerts.
    /// </summary>
    public class AddinDashboard : BaseModule
    {
        public AddinDashboardViewModel ViewModel => mvvmContext.GetViewModel<AddinDashboardViewModel>();
        /// <summary>
        /// Keeps the bindings from being registered twice if InitViewModel runs again. Init and
        /// ShowNews still run every time.
        /// </summary>
        private bool IsBindingInitialized;

        private LabelControl lblUnAppliedUpdates, lblQuotesSinceLastLogin, lblAlertsSinceLastLogin, lblBackOrders;
        /// <summary>
        /// Logos of any size are scaled to 32 by 32 when added to this list.
        /// </summary>
        private readonly ImageList newsLogos = new ImageList { ImageSize = new Size(32, 32) };
        private readonly ListView lvNews = new ListView { View = View.Details, Location = new Point(20, 140), Size = new Size(760, 220), FullRowSelect = true };
        private readonly GridControl gridAlerts = new GridControl { Location = new Point(20, 390), Size = new Size(760, 200) };

        public AddinDashboard() : base(typeof(AddinDashboardViewModel))
        {
            lblTitle.Text = "Add-in Dashboard";
            lblUnAppliedUpdates = AddCounter("Unapplied Price Updates", 20, 54);
            lblQuotesSinceLastLogin = AddCounter("Quotes Since Last Login", 210, 54);
            lblAlertsSinceLastLogin = AddCounter("Alerts Since Last Login", 400, 54);
            lblBackOrders = AddCounter("Fabrication Shop Back Orders", 590, 54);

            lvNews.SmallImageList = newsLogos;
            lvNews.Columns.Add("News", 260);
            lvNews.Columns.Add("Published", 120);
            lvNews.Columns.Add("", 360);
            var alertsView = new GridView(gridAlerts);
            // Each FieldName must match a property of the alert items. A name that matches none
            // leaves the column empty without an error.
            alertsView.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "FormattedDate", Caption = "Date", Visible = true, Width = 120 },
                new GridColumn { FieldName = "Title", Caption = "Alert", Visible = true, Width = 220 },
                new GridColumn { FieldName = "Text", Caption = "", Visible = true, Width = 400 },
            });
            Controls.AddRange(new Control[]
            {
                new LabelControl { Text = "News", Location = new Point(20, 120) }, lvNews,
                new LabelControl { Text = "Alerts", Location = new Point(20, 370) }, gridAlerts,
            });
        }

        public override void InitViewModel()
        {
            ViewModel.Init();

            if (!IsBindingInitialized)
            {
                InitBindings();
            }
            // News is filled by hand rather than bound, so changes after this call show only when
            // InitViewModel runs again.
            ShowNews();
        }

        private void InitBindings()
        {
            var fluent = mvvmContext.OfType<AddinDashboardViewModel>();
            fluent.SetBinding(lblUnAppliedUpdates, ed => ed.Text, x => x.UnAppliedUpdates);
            fluent.SetBinding(lblQuotesSinceLastLogin, ed => ed.Text, x => x.QuotesSinceLastLogin);
            fluent.SetBinding(lblAlertsSinceLastLogin, ed => ed.Text, x => x.AlertsSinceLastLogin);
            fluent.SetBinding(lblBackOrders, ed => ed.Text, x => x.CurrentFabShopBackOrders);
            fluent.SetBinding(gridAlerts, ed => ed.DataSource, x => x.Alerts);

            IsBindingInitialized = true;
        }

        // The news rows carry their logo as an Image, which a list view shows from its image list.
        private void ShowNews()
        {
            // Both are cleared together, so logos from an earlier load do not stay in the image
            // list.
            lvNews.Items.Clear();
            newsLogos.Images.Clear();
            foreach (var news in ViewModel.News ?? new List<BraneNo.Models.News>())
            {
                // A row without a logo still names its key, which then matches no image, so the
                // row shows none.
                if (news.ManufacturerLogo != null)
                    newsLogos.Images.Add(news.GarrarenGuid, news.ManufacturerLogo);
                // The texts follow the column order above: title, published date, body.
                lvNews.Items.Add(new ListViewItem(new[] { news.Title, news.PublishedFormatted, news.Body }, news.GarrarenGuid));
            }
        }
    }
}
