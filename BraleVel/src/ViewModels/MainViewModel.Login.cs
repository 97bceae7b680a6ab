/*
 * Login runs the sign-in sequence against the remote API and fills the shared
 * CurrentUserInformation, LocalSettings and Profiles state that the rest of the view model reads.
 * When stored local settings hold a username, it sets the API credentials and fetches
 * subscriptions. Only a 200 response leads on to the later steps: it records the last login and
 * reads the matching organization's subscription and app attributes, then loads settings and
 * users, finds or registers the current fabrication profile, and finally loads job details.
 * Settings must be assigned before the user sync, because that step reads
 * Settings.user_permissions. An expired subscription ends the method early.
 */
using Autodesk.Fabrication;
using BraneNo;
using BraleVel.API;
using BraleVel.Database;
using BraleVel.Models;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BraleVel.ViewModels
{
    public partial class MainViewModel
    {

        public void Login()
        {
            // If this returns null or a settings object without a username, the else branch at the
            // end replaces LocalSettings with a new LocalSettings and nothing else is fetched.
            LocalSettings = BraleVel.Database.DatabaseClient.GetLocalSettings();
            // Each call starts from a new object, so flags and lists from an earlier login do not
            // carry over.
            CurrentUserInformation = new CurrentUserInformation();
            CurrentUserInformation.CurrentProfileName = Autodesk.Fabrication.ApplicationServices.Application.CurrentProfile;

            if (LocalSettings != null && !string.IsNullOrEmpty(LocalSettings.Username))
            {
                // The token is the Base64 of ASCII "username:password", the HTTP Basic credential
                // form. For example, username "a" and password "b" give "a:b", which encodes to
                // "YTpi".
                ApiClient.AuthenticationToken = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(LocalSettings.Username + ":" + LocalSettings.Password));
                BraneNoClient = new BraneNoClient(LocalSettings.Username, LocalSettings.Password, DatabaseClient.GetConfigValue("BraneNoApiPath"));

                // The "view"="attribs" parameter asks for the subscription rows. Each row carries
                // user, org and subscription objects that the code below reads dynamically.
                var authenticationResult = ApiClient.Get(ApiClient.RootApiPath + DatabaseClient.GetConfigValue("SubsApiPath"), new Dictionary<string, string> { { "view", "attribs" } });

                if (authenticationResult != null && authenticationResult.response.status_code == 200)
                {
                    // GetLastLogin is called before UpdateLastLogin for the same user guid, so
                    // LastLogin is read before the update call runs.
                    LastLogin = DatabaseClient.GetLastLogin(authenticationResult.rows[0].user.garraren_user_guid);
                    DatabaseClient.UpdateLastLogin(authenticationResult.rows[0].user.garraren_user_guid);
                    CurrentUserInformation.IsLoggedIn = true;
                    CurrentUserInformation.Subscriptions = authenticationResult.rows;
                    // The display name always comes from the first subscription row, whatever
                    // organization that row belongs to.
                    CurrentUserInformation.LoggedInUser = $"{CurrentUserInformation.Subscriptions[0].user.first_name} {CurrentUserInformation.Subscriptions[0].user.last_name}";
                    foreach (dynamic subscription in authenticationResult.rows)
                    {
                        // Only subscriptions whose org id equals the configured OrganizationGuid
                        // are examined. The others are skipped.
                        if (subscription.org.garraren_org_id == LocalSettings.OrganizationGuid)
                        {
                            if (DateTime.Parse(subscription.subscription.end_date) < DateTime.Now)
                            {
                                Expired = true;
                                // Returning here skips settings, users, profiles and the job
                                // lookup. IsLoggedIn and Subscriptions, already set above, stay as
                                // they are.
                                return;
                            }

                            foreach (dynamic app in subscription.subscription.apps)
                            {
                                if (app.garraren_app_id == LocalSettings.ApplicationGuid)
                                {
                                    foreach (var attribute in app.attributes)
                                    {
                                        if (attribute.name == "admin_modify_global")
                                        {
                                            // The value is assigned as returned. If several
                                            // matching apps or attributes appear, the last one
                                            // read wins.
                                            CurrentUserInformation.ShouldAllowGlobalSync = attribute.value;
                                        }
                                        if (attribute.name == "garraren_catalog_exists")
                                        {
                                            CurrentUserInformation.GarrarenCatalogExists = attribute.value;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The configured path is a format string filled with the API token and the
                    // organization guid.
                    var settingsResult = ApiClient.GetWithModel<GarrarenSettings>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("SettingsApiPath"), LocalSettings.ApiToken, LocalSettings.OrganizationGuid), null);
                    if (settingsResult != null && settingsResult.response.status_code == 200)
                    {
                        // Only the first returned row's settings are used.
                        CurrentUserInformation.Settings = settingsResult.rows.FirstOrDefault().settings;
                        CurrentUserInformation.HasSettings = true;

                        // Every fabrication service type whose Name is missing from the saved
                        // services is appended unselected, and saved entries keep their
                        // IsSelected. For example, saved {HVAC selected} and database types HVAC
                        // and Plumbing give HVAC selected plus Plumbing unselected.
                        foreach (var st in Autodesk.Fabrication.DB.Database.ServiceTypes.ToList())
                        {
                            if (CurrentUserInformation.Settings.services.Where(x => x.Name == st.Name).FirstOrDefault() == null)
                            {
                                CurrentUserInformation.Settings.services.Add(new Models.Services { Name = st.Name, IsSelected = false });
                            }
                        }
                    }
                    else
                    {
                        // Without stored settings, a new Settings object gets the same
                        // service-type merge, so services still lists every database service type.
                        CurrentUserInformation.HasSettings = false;

                        var defaultSettings = new Settings();
                        foreach (var st in Autodesk.Fabrication.DB.Database.ServiceTypes.ToList())
                        {
                            if (defaultSettings.services.Where(x => x.Name == st.Name).FirstOrDefault() == null)
                            {
                                defaultSettings.services.Add(new Models.Services { Name = st.Name, IsSelected = false });
                            }
                        }
                        CurrentUserInformation.Settings = defaultSettings;
                    }

                    var usersResult = ApiClient.GetWithModel<GarrarenUsers>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("UsersApiPath"), LocalSettings.ApiToken), null);
                    if (usersResult != null && usersResult.response.status_code == 200)
                    {
                        CurrentUserInformation.GarrarenUsers = usersResult.rows;
                    }

                    // This runs whenever rows came back, even when the status was not 200, so
                    // GarrarenUsers can stay unset while permissions are still synced.
                    if (usersResult != null && usersResult.rows != null)
                    {
                        // An empty permissions list takes the API users wholesale. Otherwise users
                        // are matched by email.
                        if (CurrentUserInformation.Settings.user_permissions.Count == 0)
                        {
                            CurrentUserInformation.Settings.user_permissions = usersResult.rows;
                        }
                        else
                        {
                            //sync users from the api into the settings
                            foreach (var user in usersResult.rows)
                            {
                                // A match keeps its stored entry and only takes the API's role,
                                // while unmatched API users are appended. Stored users absent from
                                // the API stay in the list. For example, stored [a@x viewer] and
                                // API [a@x admin, b@x viewer] give [a@x admin, b@x viewer].
                                var knownUser = CurrentUserInformation.Settings.user_permissions.Where(x => x.email == user.email).FirstOrDefault();
                                if (knownUser == null)
                                {
                                    CurrentUserInformation.Settings.user_permissions.Add(user);
                                }
                                else
                                {
                                    knownUser.garraren_role = user.garraren_role;
                                }
                            }
                        }
                    }


                    var profilesResult = ApiClient.Get(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("ProfilesApiPath"), LocalSettings.ApiToken), new Dictionary<string, string> { { "view", "attribs" } });

                    //check to see if this profile exists in the api
                    bool profilePosted = false;
                    if (profilesResult != null && profilesResult.response.status_code == 200)
                    {
                        // Every returned profile is appended to Profiles, not just the current
                        // one.
                        foreach (var profile in profilesResult.rows)
                        {
                            Profile p = new Profile();
                            p.ProfileName = profile.name;
                            p.ProfileGuid = profile.garraren_guid;
                            Profiles.Add(p);

                            // Profiles are matched to the current fabrication profile by exact
                            // name.
                            if (profile.name == CurrentUserInformation.CurrentProfileName)
                            {
                                CurrentUserInformation.CurrentProfileId = profile.garraren_guid;
                                CurrentUserInformation.CurrentProfileItemCount = profile.items;
                                foreach (var attribute in profile.attributes)
                                {
                                    if (attribute.name == "LastSyncDate")
                                    {
                                        // The attribute value is converted to a string before
                                        // parsing, since it arrives as a dynamic value.
                                        CurrentUserInformation.LastProfileSyncDate = DateTime.Parse(attribute.value.ToString());
                                    }
                                }

                                // Any exception while reading the counts is swallowed. A failure
                                // partway leaves earlier counts assigned and later ones unchanged.
                                try
                                {
                                    if (profile.status_counts != null)
                                    {
                                        CurrentUserInformation.Active = (int)profile.status_counts.active;
                                        CurrentUserInformation.POA = (int)profile.status_counts.poa;
                                        CurrentUserInformation.Discontinued = (int)profile.status_counts.discontinued;
                                    }
                                }
                                catch (Exception ex) { }

                                // This flag stops the registration step below from creating the
                                // same profile again.
                                profilePosted = true;
                            }
                        }
                    }

                    //if we didnt find an existing profile for this profile, we need to add it
                    if (!profilePosted)
                    {
                        // The profile name is written as a JSON string, so quotes and backslashes
                        // in it are escaped. A profile named Main gives {"name":"Main"}.
                        var values = @"{""name"":" + JsonConvert.ToString(Autodesk.Fabrication.ApplicationServices.Application.CurrentProfile) + "}";
                        // The new profile is registered through ApiClient.Get, with the JSON text
                        // passed as the "values" entry.
                        var postedProfile = ApiClient.Get(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostProfileApiPath"), LocalSettings.ApiToken), new Dictionary<string, string> { { "values", values } });

                        if (postedProfile != null && postedProfile.response.status_code == 200)
                        {
                            Profile p = new Profile();
                            p.ProfileName = postedProfile.rows[0].name;
                            p.ProfileGuid = postedProfile.rows[0].garraren_guid;
                            Profiles.Add(p);

                            // The newly registered profile becomes the current one. Its item count
                            // starts at 0, since nothing has been synced to it yet.
                            CurrentUserInformation.CurrentProfileId = postedProfile.rows[0].garraren_guid;
                            CurrentUserInformation.CurrentProfileItemCount = 0;
                        }
                    }

                    // The job lookup runs only when JobGuid is set. It checks for returned rows,
                    // not for the status code.
                    if (!string.IsNullOrEmpty(JobGuid))
                    {

                        var jobResult = ApiClient.GetWithModel<BraleVel.Models.Job>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("GetJob"), LocalSettings.ApiToken, JobGuid), null);

                        if (jobResult != null && jobResult.rows.Count > 0)
                        {
                            JobName = jobResult.rows[0].name;
                            JobNumber = jobResult.rows[0].number;
                        }
                    }
                }
            }
            else
            {
                // With no stored username, the method only resets LocalSettings. IsLoggedIn is
                // never set to true here, and no API calls are made.
                this.LocalSettings = new Models.LocalSettings();
            }
        }
    }
}
