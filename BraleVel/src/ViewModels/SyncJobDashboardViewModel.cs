/*
 * Compares the local Autodesk Fabrication job with its remote record. Init counts local items,
 * including ancillaries, and distinct services. It then fetches the remote item count and sync
 * history, and finally faceted search data for service counts and lists. The constructor only
 * creates lists, so Init must run before the counts mean anything.
 */
using Autodesk.Fabrication.ImportExport;
using BraneNo;
using BraneNo.Models;
using BraleVel.API;
using BraleVel.Database;
using BraleVel.Forms;
using BraleVel.Models;
using BraleVel.Utils;
using DevExpress.Data.Async.Helpers;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Utils.About;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace BraleVel.ViewModels
{
    [POCOViewModel]
    public class SyncJobDashboardViewModel
    {
        private bool shouldStopStatusCheck = false;
        /// <summary>
        /// Stays at DateTime.MinValue unless the main view model has a non-empty LastLogin.
        /// </summary>
        private DateTime lastLoginDate = new DateTime();
        public virtual bool JobExists { get; set; }
        public virtual List<string> AutodeskServicesList { get; set; }
       
        public virtual string AutodeskJobServices { get; set; }
        public virtual string AutodeskJobItems { get; set; }
        public virtual string GarrarenAddinJobItems { get; set; }
        public virtual string GarrarenAddinJobServices { get; set; }
        public virtual int AncillariesCount { get; set; }

        public List<string> Services { get; set; }
        public List<string> ServiceTypes { get; set; }

        public List<SyncItem> SyncItems { get; set; }
        /// <summary>
        /// These initializers read the main form's view model at construction, so it must already
        /// exist; Init does not refresh the captured job Guid or client.
        /// </summary>
        public string JobGarrarenGuid = AppProvider.MainForm.ViewModel.JobGuid;
        private BraneNoClient api = AppProvider.MainForm.ViewModel.BraneNoClient;
        /// <summary>
        /// Protected so instances come from the DevExpress POCO factory, whose generated subclass
        /// raises change notifications for the virtual properties.
        /// </summary>
        protected SyncJobDashboardViewModel()
        {
            Services = new List<string>();
            ServiceTypes = new List<string>();
            AutodeskServicesList = new List<string>();
        }
        public void Init()
        {
            // Counts start as "0" so the view shows zeros when there is no job or a remote call
            // yields nothing.
            GarrarenAddinJobItems = "0";
            GarrarenAddinJobServices = "0";
            AutodeskJobServices = "0";
            AutodeskJobItems = "0";
            SyncItems = new List<SyncItem>();

            // With no job Guid, no local or remote data is gathered and SyncItems stays empty.
            if (string.IsNullOrEmpty(JobGarrarenGuid))
            {
                this.JobExists = false;
                return;
            }

            JobExists = true;

            foreach (Autodesk.Fabrication.Item deliverableItem in Autodesk.Fabrication.Job.Items) 
            {               

                if (deliverableItem.Ancillaries.Count > 0)
                {
                    AncillariesCount += deliverableItem.Ancillaries.Count;
                }

                // Add to Services if necessary
                if (deliverableItem.Service != null)
                {
                    // Each service name is kept once, so AutodeskJobServices counts distinct
                    // names.
                    string serviceName = ((Autodesk.Fabrication.DB.CustomType)deliverableItem.Service).Name;
                    if (!AutodeskServicesList.Contains(serviceName))
                        AutodeskServicesList.Add(serviceName);
                }
            }

            // Ancillaries are added to the item count: 10 items carrying 3 and 2 ancillaries give
            // "15".
            AutodeskJobItems = (Autodesk.Fabrication.Job.Items.Count + AncillariesCount).ToString();
            AutodeskJobServices = AutodeskServicesList.Count.ToString();

            if (!string.IsNullOrEmpty(AppProvider.MainForm.ViewModel.LastLogin))
            {
                // DateTime.Parse uses the current culture and throws FormatException on an
                // unparseable value, aborting Init.
                lastLoginDate = DateTime.Parse(AppProvider.MainForm.ViewModel.LastLogin);
            }


           
                Dictionary<string, string> query = new Dictionary<string, string>();
                // The JOB URL template is filled with the API token and job Guid. The call sits
                // outside any try block, so its exceptions propagate out of Init.
                var response = api.Get<BraneNo.Models.Job>(string.Format(api.Url("JOB"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, JobGarrarenGuid), query);

                if (response != null)
                {
                    if (response.Rows.Count > 0)
                    {

                        // Only the first returned row is used.
                        GarrarenAddinJobItems = $"{response.Rows[0].ItemCount}";

                        foreach (var extRef in response.Rows[0].ExternalReferences)
                        {
                            // Each matching reference holds a semicolon-separated record of date,
                            // full name, item count and service type count. For example,
                            // "a;b;12;3" gives "Item Count: 12" and "Service Type Count: 3". Fewer
                            // than four parts makes the indexing throw.
                            if (extRef.Description == "AddinSyncDate")
                            {
                                var parts = extRef.Value.Split(';');

                                SyncItem item = new SyncItem()
                                {
                                    SyncDate = parts[0],
                                    FullName = parts[1],
                                    ItemCount = "Item Count: " + parts[2],
                                    Services = "Service Type Count: " + parts[3]

                                };

                                SyncItems.Add(item);
                            }
                        }
                    }
                }

                try
                {
                    // The same dictionary is reused, now carrying a types filter written as a JSON
                    // array string.
                    query.Clear();
                    query.Add("types", "[\"manufacturer\",\"jobcost\",\"prefabrication\",\"bid\",\"design\"]");

                    // The endpoint template comes from the configuration value
                    // GetFacetedSearchFilters and is appended to the API root path.
                    BraleVel.Models.ClassResponse<FacetedSearchData> facetedResponse = ApiClient.GetClassWithModel<FacetedSearchData>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("GetFacetedSearchFilters"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, JobGarrarenGuid), query);

                    // Any failure here, including a null design facet, is swallowed, leaving the
                    // services count at "0" and the lists as constructed.
                    if (facetedResponse.rows != null)
                    {

                        // Services receives the same System list whose size becomes the services
                        // count, so the two agree.
                        GarrarenAddinJobServices = $"{facetedResponse.rows.design.System.Count}";
                        ServiceTypes = facetedResponse.rows.design.ServiceType;
                        Services = facetedResponse.rows.design.System;
                    }

                }
                catch (Exception)
                {
                }
              
        }

    }
}
