/*
 * Lets the user manage the vendor list stored in the current user's settings. The grid is bound to
 * that settings object's vendors list. Its lookup is filled from the vendors API and adds entries
 * to the list. Focusing a grid row fetches that vendor's details into the card on the right. Save
 * serializes the whole settings object and sends it to the settings API. Adding, removing and
 * saving all work on the same settings instance reached through
 * AppProvider.MainForm.ViewModel.CurrentUserInformation.
 */
using BraleVel.API;
using BraleVel.Controls;
using BraleVel.Database;
using BraleVel.Models;
using BraleVel.Utils;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BraleVel.Modules
{
    public partial class MaterialVendorsDashboard : BaseModule
    {
        public MaterialVendorsDashboard() : base(typeof(ViewModels.MaterialVendorsDashboardViewModel))
        {
            InitializeComponent();

            // Replaces the designer's type-only source with the live settings object, so the grid
            // shows the same vendors list that btnAdd_Click edits and btnSave_Click serializes.
            garrarenSettingsBindingSource.DataSource = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings;
            vendorsBindingSource.DataMember = "vendors"; // the runtime here drops the designer's member, set while the parent had no source yet

            // Asks for up to 10000 vendors in one call, so the lookup holds them all at once.
            var urlParameters = new Dictionary<string, string>
                {
                    { "limit", "10000" }
                };

            // The configured path is a format string whose {0} takes the API token. This call has
            // no try/catch around it, unlike the one in gridView1_FocusedRowChanged.
            var result = ApiClient.GetWithModel<Vendor>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("VendorsApiPath"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), urlParameters);
            lkpVendors.Properties.DataSource = result.rows;

            // The card fills the right-hand panel and is refilled each time the focused grid row
            // changes.
            vendorDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlDetails.Controls.Add(vendorDetails);
        }

        public ViewModels.MaterialVendorsDashboardViewModel ViewModel { get { return GetViewModel<ViewModels.MaterialVendorsDashboardViewModel>(); } }

        public override void InitViewModel()
        {
            // Init runs on every call, while InitBindings only sets the view model type and the
            // title text.
            ViewModel.Init();
            if (!IsBindingInitialized)
            {
                InitBindings();
            }
        }

        private void InitBindings()
        {
            mvvmContext.ViewModelType = typeof(ViewModels.MaterialVendorsDashboardViewModel);
            lblTitle.Text = "Material Vendors";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With nothing picked in the lookup there is no row to add.
            if (lkpVendors.EditValue == null)
            {
                return;
            }

            var vendor = (Vendor)lkpVendors.GetSelectedDataRow();

            // Vendors are matched by garraren_commerce_guid, and picking one already in the list does
            // nothing.
            var existingVendor = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.vendors.Where(x => x.garraren_commerce_guid == vendor.garraren_commerce_guid).FirstOrDefault();

            if (existingVendor == null)
            {
                // The five fields are copied into a new Vendor instead of adding the lookup's own
                // row object. RefreshData is needed because the list changed outside the grid.
                AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.vendors.Add(new Vendor()
                {
                    garraren_commerce_guid = vendor.garraren_commerce_guid,
                    name = vendor.name,
                    address = vendor.address,
                    number = vendor.number,
                    type = vendor.type
                });
                gridView1.RefreshData();
            }
        }

        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // A negative handle means no data row is focused, so there is no vendor to look up.
            if (gridView1.FocusedRowHandle < 0)
            {
                return;
            }

            try
            {
                // The guid is read from the hidden column, which is still in the view's column
                // collection.
                string guid = gridView1.GetRowCellValue(gridView1.FocusedRowHandle, "garraren_commerce_guid").ToString();
                Address address = ((Vendor)gridView1.GetRow(gridView1.FocusedRowHandle)).address;

                // Here the format string takes the token as {0} and the vendor guid as {1}.
                var result = ApiClient.GetWithModel<Vendor>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("VendorDetailsApiPath"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, guid), null);
                // An empty response yields a blank Vendor, so the card shows empty values instead
                // of failing.
                var row = result.rows.Count > 0 ? result.rows[0] : new Vendor();

                string fullAddress = string.Empty;

                // The address comes from the settings row, not from the details response.
                if (address != null)
                {
                    // For example, city "Austin", state "TX" and postal code "78701" give a last
                    // line of "Austin, TX 78701". An empty address2 still leaves a blank line.
                    fullAddress = $"{address.address1}{Environment.NewLine}{address.address2}{Environment.NewLine}{address.address3}{Environment.NewLine}{address.city}, {address.state} {address.postal_code}";
                }

                vendorDetails.SetDisplay(row.number, row.name, row.logo, fullAddress, row.phone_numbers, row.account_reps);
            }
            catch (Exception)
            {
            }
        }

        private void btnRemoveVendor_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Acts on the focused row.
            gridView1.DeleteRow(gridView1.FocusedRowHandle);
            gridView1.RefreshData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string jsonSettings = JsonConvert.SerializeObject(new GarrarenSettings()
                {
                    app_ref = AppProvider.MainForm.ViewModel.LocalSettings.OrganizationGuid,
                    app_name = "ESEvvefen Addin",
                    app_desc = "ESEvvefen Addin Settings",
                    settings = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings,
                });

                // On the first save there are no stored settings yet, so the settings are POSTed.
                // After that they are PUT to a path that adds the organization guid as {1}.
                if (!AppProvider.MainForm.ViewModel.CurrentUserInformation.HasSettings)
                {
                    ApiClient.PostSettings(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostSettingsApiPath"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), jsonSettings, AppProvider.MainForm.ViewModel.LocalSettings.Username, AppProvider.MainForm.ViewModel.LocalSettings.Password, null);
                }
                else
                {
                    ApiClient.PutSettings(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PutSettingsApiPath"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, AppProvider.MainForm.ViewModel.LocalSettings.OrganizationGuid), jsonSettings, AppProvider.MainForm.ViewModel.LocalSettings.Username, AppProvider.MainForm.ViewModel.LocalSettings.Password, null);
                }

                System.Windows.Forms.MessageBox.Show("Successfully saved settings", "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure in serializing or sending is shown to the user, and nothing is
                // retried.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            gridView1.ShowPrintPreview();
        }
    }
}
