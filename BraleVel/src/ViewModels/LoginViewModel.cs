/*
 * Drives a two-step login screen. Login sends the entered username and password as a Basic
 * credential token to the subscriptions endpoint and fills Subscriptions. The user then picks an
 * organization and an application through the Changing event handlers. Save copies fields from
 * those picks into the shared LocalSettings, persists them and moves the main form to the
 * dashboard. Username, Password and both selections feed CanLogin and CanSave, and each
 * property-changed callback re-evaluates the matching command.
 */
using BraleVel.API;
using BraleVel.Database;
using BraleVel.Models;
using BraleVel.Modules;
using BraleVel.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using System.Dynamic;
using System.IO.Compression;
using System.Text;

namespace BraleVel.ViewModels
{
    /// <summary>
    /// POCOViewModel makes DevExpress generate a subclass whose virtual properties call the
    /// matching On...Changed method whenever they are set.
    /// </summary>
    [POCOViewModel]
    public class LoginViewModel
    {
        protected IMessageBoxService MessageBoxService => this.GetService<IMessageBoxService>();

        public LocalSettings LocalSettings = AppProvider.MainForm.ViewModel.LocalSettings;

        public CurrentUserInformation CurrentUserInformation = AppProvider.MainForm.ViewModel.CurrentUserInformation;

        public virtual string Username { get; set; }
        public virtual string Password { get; set; }

        public virtual dynamic SelectedOrganization { get; set; }
        public virtual dynamic SelectedApplication { get; set; }
        public virtual List<dynamic> Subscriptions { get; set; }
        public virtual List<dynamic> OrganizationList { get; set; }
        public virtual List<dynamic> ApplicationList { get; set; }

        protected void OnUsernameChanged()
        {
            this.RaisePropertyChanged(x => x.Username);
            // Re-runs CanLogin, so the login command is enabled only once both fields are
            // non-empty.
            this.RaiseCanExecuteChanged(x => x.Login());
        }
        protected void OnPasswordChanged()
        {
            this.RaisePropertyChanged(x => x.Password);
            this.RaiseCanExecuteChanged(x => x.Login());
        }

        protected void OnSelectedOrganizationChanged()
        {
            this.RaisePropertyChanged(x => x.SelectedOrganization);
            // Re-runs CanSave, which also needs both credentials as well as an organization and an
            // application.
            this.RaiseCanExecuteChanged(x => x.Save());
        }

        protected void OnSelectedApplicationChanged()
        {
            this.RaisePropertyChanged(x => x.SelectedApplication);
            this.RaiseCanExecuteChanged(x => x.Save());
        }

        #region Commands

        [Command]
        public void Login()
        {
            // Any failure, including network errors and missing dynamic members, ends in an error
            // message box instead of propagating. The token is Base64 of "user:pass", e.g. user
            // "user" and password "pw" give "dXNlcjpwdw==".
            try
            {
                // Clearing both picks disables Save until the user selects again from the new
                // results.
                SelectedOrganization = null;
                SelectedApplication = null;

                // Override api token with login credentials
                ApiClient.AuthenticationToken = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{Username}:{Password}"));

                // Get available user subscriptions
                var response = ApiClient.Get($"{ApiClient.RootApiPath}{DatabaseClient.GetConfigValue("SubsApiPath")}");

                // Check if the response is successful. If the response is successful, the user subscriptions will be added to the Subscriptions list.
                if (response != null && response.response.status_code == 200)
                {
                    Subscriptions = response.rows;

                    // Seeds the list with one entry of empty strings, so that ApplicationList
                    // exists before OrganizationChanged clears and refills it.
                    ApplicationList = new List<dynamic>();
                    dynamic application = new ExpandoObject();
                    application.garraren_app_id = "";
                    application.name = "";
                    application.data_source = "";
                    ApplicationList.Add(application);

                    MessageBoxService.ShowMessage("Login successful.\nPlease select the Organization and Application", "Success", MessageButton.OK, MessageIcon.Information);
                }
                else
                {
                    MessageBoxService.ShowMessage("Login failed.\nPlease check your credentials", "Error", MessageButton.OK, MessageIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBoxService.ShowMessage(ex.Message, "Error", MessageButton.OK, MessageIcon.Error);
            }
        }

        public bool CanLogin()
        {
            // Null and empty both count as missing, but whitespace-only values pass.
            return !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password);
        }

        [Command]
        public void Save()
        {
            try
            {
                LocalSettings.Username = Username;
                LocalSettings.Password = Password;
                // These members are resolved at run time. If one is absent, a binder exception
                // reaches the catch, and fields assigned before it keep their new values.
                LocalSettings.ApiToken = SelectedOrganization.braneno_token;
                LocalSettings.UserGuid = SelectedOrganization.user.garraren_user_guid;
                LocalSettings.LoggedInUser = $"{SelectedOrganization.user.first_name} {SelectedOrganization.user.last_name}";
                LocalSettings.OrganizationGuid = SelectedOrganization.org.garraren_org_id;
                LocalSettings.OrganizationName = SelectedOrganization.org.name;
                LocalSettings.ApplicationGuid = SelectedApplication.garraren_app_id;
                // For example, name "Sales" with data_source "SQL" becomes "Sales (SQL)".
                LocalSettings.ApplicationName = $"{SelectedApplication.name} ({SelectedApplication.data_source})";
                LocalSettings.CatalogReference = SelectedOrganization.subscription.catalog_ref;

                // The settings are written to the database first. The main form's Login and the
                // switch to the dashboard run only if nothing above threw.
                DatabaseClient.SetLocalSettings(LocalSettings);
                MessageBoxService.ShowMessage("Save successful.", "Success", MessageButton.OK, MessageIcon.Information);

                AppProvider.MainForm.ViewModel.Login();
                AppProvider.MainForm.ViewModel.SelectModule(ModuleType.AddinDashboard);
            }
            catch (Exception e)
            {
                MessageBoxService.ShowMessage(e.Message, "Error", MessageButton.OK, MessageIcon.Error);
            }
        }
        public bool CanSave()
        {
            return !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password) && SelectedOrganization != null && SelectedApplication != null;
        }

        #endregion

        #region Event Handlers

        public void OrganizationChanged(object sender, EventArgs e)
        {
            // The as-cast yields null for any other event type, so this handler must be attached
            // to a DevExpress Changing event. NewValue is the item being selected.
            DevExpress.XtraEditors.Controls.ChangingEventArgs args = e as DevExpress.XtraEditors.Controls.ChangingEventArgs;
            SelectedOrganization = args.NewValue;

            // Depends on Login having run, because ApplicationList is created there.
            ApplicationList.Clear();
            foreach (var app in SelectedOrganization.subscription.apps)
            {
                // Only apps whose GUID equals this literal are offered. Each is copied into a new
                // object holding just the three fields Save reads.
                if (app.garraren_app_guid == "YOUR_APP_GUID")
                {
                    dynamic application = new ExpandoObject();
                    application.garraren_app_id = app.garraren_app_id;
                    application.name = app.name;
                    application.data_source = app.data_source;
                    ApplicationList.Add(application);
                }
            }
        }

        public void ApplicationChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.Controls.ChangingEventArgs args = e as DevExpress.XtraEditors.Controls.ChangingEventArgs;
            // Assigning the property triggers OnSelectedApplicationChanged, which re-evaluates
            // CanSave.
            SelectedApplication = args.NewValue;
        }

        #endregion

    }
}
