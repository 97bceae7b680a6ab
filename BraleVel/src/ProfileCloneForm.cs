/*
 * Shows a grid of fabrication profiles, lets the user pick one as the source, and clones it into
 * the destination profile the caller passes in, using a single API GET. The constructor stores the
 * list and the destination, then binds the list to the grid. The button handler reads the focused
 * row, builds the request path from a configured format string, reports the outcome in a message
 * box, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraleVel.Models;
using DevExpress.XtraSplashScreen;
using BraleVel.API;
using BraleVel.Database;
using BraleVel.Utils;

namespace BraleVel
{
    public partial class ProfileCloneForm : DevExpress.XtraEditors.XtraForm
    {
        private List<FabricationProfile> profileList = new List<FabricationProfile>();
        string destinationProfile = String.Empty;
        string destinationName = String.Empty;
        public ProfileCloneForm(List<FabricationProfile> profileList, string destinationProfile,string destinationName)
        {
            this.profileList = profileList;
            this.destinationProfile = destinationProfile;
            this.destinationName = destinationName;
            InitializeComponent();
            grdProfiles.DataSource = profileList;
        }
        private void btnCloneProfile_Click(object sender, EventArgs e)
        {
            SplashScreenManager.ShowForm(this, typeof(Modules.BusyScreen), true, true, false);
            try
            {
                // The garraren_guid column is hidden but still bound, so the focused row's source profile
                // id can be read from it.
                string sourceProfileGuid = grvProfiles.GetRowCellValue(grvProfiles.FocusedRowHandle, "garraren_guid").ToString();
                string sourceProfileName = grvProfiles.GetRowCellValue(grvProfiles.FocusedRowHandle, "name").ToString();

                SplashScreenManager.Default.SetWaitFormDescription(String.Format(@"Cloning from ""{0}"" to ""{1}""...", sourceProfileName, destinationName));

                var cloneProfilePathFormat = DatabaseClient.GetConfigValue("CloneProfile");

                // The configured format is filled as {0} API token, {1} source profile id and {2}
                // destination profile id, then appended to the API root path.
                var response = ApiClient.Get(ApiClient.RootApiPath + string.Format(cloneProfilePathFormat, AppProvider.MainForm.ViewModel.LocalSettings.ApiToken,sourceProfileGuid,destinationProfile),null);

                // Success requires a non-null response with status_code 200; a null response or
                // any other code reports failure.
                MessageBox.Show(response != null && response.response.status_code == 200 ? "Profile Cloned Successfully" : "Profile Clone Failed");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The busy screen was shown before the try, so closing it here dismisses it on
                // success, failure or exception.
                SplashScreenManager.CloseForm(false);
            }

            // Reached in every case, including a caught exception, so the dialog never stays open
            // for a retry.
            this.Close();
        }
    }
}
