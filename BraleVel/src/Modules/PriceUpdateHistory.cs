/*
 * Shows the current profile's applied catalog price updates in a grid and opens a dialog listing a
 * chosen update's downloads. GetCatalogUpdates fetches the rows and binds them to the grid, and
 * the View column's button handler reads the focused row.
 */
using BraleVel.API;
using BraleVel.Database;
using BraleVel.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;

namespace BraleVel.Modules
{
    public partial class PriceUpdateHistory : Modules.BaseModule
    {
        List<Models.CatalogUpdateDownload> catalogUpdateDownloads= new List<Models.CatalogUpdateDownload>();
        /// <summary>
        /// Read when the module is constructed, so the main form and its view model must already
        /// exist.
        /// </summary>
        ViewModels.MainViewModel MainViewModel= AppProvider.MainForm.ViewModel;
        public PriceUpdateHistory() : base(typeof(ViewModels.PriceUpdateViewModel))
        {
            InitializeComponent();
            lblTitle.Text = "Price Update History";
        }

        private void repositoryItemButtonEdit1_Click(object sender, EventArgs e)
        {
            // The grid is bound to response.rows, so the focused row is the clicked CatalogUpdate.
            Models.CatalogUpdate catalogUpdate = grvPriceUpdates.GetFocusedRow() as Models.CatalogUpdate;
            PriceUpdateHistoryForm priceUpdateHistoryForm = new PriceUpdateHistoryForm(catalogUpdate.downloads);
            priceUpdateHistoryForm.ShowDialog(AppProvider.MainForm);
        }

        public void GetCatalogUpdates()
        {
            SplashScreenManager.ShowForm(this.ParentForm, typeof(BusyScreen),
                     true, true, false);
            Dictionary<string, string> args = new Dictionary<string, string>();
            args.Add("status", "applied");
            args.Add("profile", MainViewModel.CurrentUserInformation.CurrentProfileId);
            // The configured path is a format string filled with the API token, then the
            // application GUID.
            Models.Response<Models.CatalogUpdate> response = ApiClient.GetWithModel<Models.CatalogUpdate>(ApiClient.RootApiPath + String.Format(DatabaseClient.GetConfigValue("PriceUpdateListApiPath"), MainViewModel.LocalSettings.ApiToken,MainViewModel.LocalSettings.ApplicationGuid), args);

            grdPriceUpdates.DataSource = response.rows;
            SplashScreenManager.CloseForm(false);
        }
    }
}
