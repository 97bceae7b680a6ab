/*
 * Fills the counters, availability pie data and team list of the project dashboard from a series
 * of BraneNoClient GET calls keyed by the open job's GUID. Init is the single entry point: it
 * stops early when no job is open, sets each counter to "0", then overwrites a counter only when
 * its call returns data. The job GUID and the client come from the main form's view model when the
 * instance is created, and the API token from LocalSettings is formatted into each endpoint URL.
 */
using System;
using System.Collections.Generic;
using BraneNo;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using BraleVel.Utils;
using BraneNo.Models;
using BraleVel.Models;
using BraneNo.Charts;

namespace BraleVel.ViewModels
{
    /// <summary>
    /// Dashboard view model that fills job counters, availability pie data and the team list from
    /// the BRANENO for the open job.
    /// </summary>
    [POCOViewModel]
    public class ProjectDashboardViewModel
    {
        /// <summary>
        /// Set by Init; when no job GUID is present Init returns before the defaults, so the
        /// counters stay null.
        /// </summary>
        public virtual bool JobExists { get; set; }
        public virtual string CurrentFabShopBackOrders { get; set; }
        public virtual string ItemsWithoutActivePrice { get; set; }
        public virtual string QuotesSinceLastLogin { get; set; }
        public virtual string ExpectedVendorDeliveries { get; set; }
        public virtual string JobItemsLastSentToGARRAREN { get; set; }
        public virtual string TotalItems { get; set; }
        public virtual List<Team> Teams { get; set; }
        /// <summary>
        /// Created empty in the constructor and only appended to by Init.
        /// </summary>
        public virtual List<GarrarenPieChart> JobAvailabilityStatuses { get; set; }

        protected ProjectDashboardViewModel()
        {
            JobAvailabilityStatuses = new List<GarrarenPieChart>();
        }

        private DateTime lastLoginDate;
        /// <summary>
        /// Field initializers run when the instance is built, so these hold the job GUID and client
        /// present at that moment.
        /// </summary>
        private string JobGarrarenGuid = AppProvider.MainForm.ViewModel.JobGuid;
        private BraneNoClient api = AppProvider.MainForm.ViewModel.BraneNoClient;
        public void Init()
        {
            //Get Job Information if Job Exists
            if (string.IsNullOrEmpty(JobGarrarenGuid))
            {
                JobExists = false;
                return;
            }
            else
            {
                JobExists = true;
            }

            //Defaults
            CurrentFabShopBackOrders = "0";
            ItemsWithoutActivePrice = "0";
            QuotesSinceLastLogin = "0";
            ExpectedVendorDeliveries = "0";
            TotalItems = "0";

            //LastLoginDate
            if (!string.IsNullOrEmpty(AppProvider.MainForm.ViewModel.LastLogin))
            {
                // Without a stored last login, lastLoginDate stays DateTime.MinValue, so every
                // quote received after that counts below; text that DateTime.Parse rejects throws
                // out of Init, which has no catch.
                lastLoginDate = DateTime.Parse(AppProvider.MainForm.ViewModel.LastLogin);
            }
            //Backorders for Job
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("delivery", "FABRICATION-SHOP");
            parameters.Add("project", JobGarrarenGuid);
            // Backorders are counted as the rows returned for FABRICATION-SHOP delivery on this
            // project; a null result keeps "0".
            var backOrderResult = api.Get<BackOrder>(string.Format(api.Url("BO"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), parameters);

            if (backOrderResult != null)
            {
                CurrentFabShopBackOrders = backOrderResult.Rows.Count.ToString();
            }

            //Get job information
            var jobResult = api.Get<BraneNo.Models.Job>(string.Format(api.Url("JOB"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, JobGarrarenGuid), null);
            if (jobResult != null && jobResult.Rows.Count > 0)
            {
                // Only the first returned job row is read, for both the item count and the sync
                // references.
                TotalItems = $"{jobResult.Rows[0].ItemCount}";

                DateTime lastDateSent = DateTime.MinValue;
                //Get date items were last sent
                foreach (var item in jobResult.Rows[0].ExternalReferences)
                {

                    // A sync reference holds its date as text in Type and a semicolon-separated
                    // list in Value; the latest date across all such references is kept. Value
                    // must split into at least four parts, or the indexing throws.
                    if (item.Description == "AddinSyncDate")
                    {
                        DateTime syncDate = DateTime.Parse(item.Type);
                        if (syncDate > lastDateSent)
                        {
                            lastDateSent = syncDate;
                        }
                        string[] syncInfo = item.Value.Split(';');

                        var syncRecord = new SyncItem()
                        {
                            SyncDate = syncInfo[0],
                            FullName = syncInfo[1],
                            ItemCount = syncInfo[2],
                            Services = syncInfo[3]
                        };
                    }
                }
                // MinValue means no sync reference was found, shown as blank; otherwise the date
                // is written with the full month name, the day and the year.
                if(lastDateSent == DateTime.MinValue)
                {
                    JobItemsLastSentToGARRAREN = string.Empty;
                }
                else
                {
                    JobItemsLastSentToGARRAREN = lastDateSent.ToString("MMMM d, yyyy");
                }

                if(jobResult.Rows[0].StatusCounts != null)
                {
                    // Discontinued plus price-on-application counts, so 3 and 2 give "5"; without
                    // StatusCounts the value stays "0" and no slices are added.
                    ItemsWithoutActivePrice = $"{jobResult.Rows[0].StatusCounts.Discontinued + jobResult.Rows[0].StatusCounts.POA}";


                    // Four slices in fixed order, with User Managed always 0.
                    JobAvailabilityStatuses.Add(new GarrarenPieChart()
                    {
                        Argument = "Active and Priced",
                        Value = jobResult.Rows[0].StatusCounts.Active
                    });

                    JobAvailabilityStatuses.Add(new GarrarenPieChart()
                    {
                        Argument = "Price-On-Application",
                        Value = jobResult.Rows[0].StatusCounts.POA
                    });

                    JobAvailabilityStatuses.Add(new GarrarenPieChart()
                    {
                        Argument = "User Managed",
                        Value = 0
                    });

                    JobAvailabilityStatuses.Add(new GarrarenPieChart()
                    {
                        Argument = "Discontinued",
                        Value = jobResult.Rows[0].StatusCounts.Discontinued
                    });
                }

                
                
            }

            //Get number of quotes since last login
            parameters.Clear();
            parameters.Add("project", JobGarrarenGuid);
            var quoteResult = api.Get<BraneNo.Models.Quote>(string.Format(api.Url("QUOTES"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), parameters);
            if (quoteResult != null)
            {
                int count = 0;
                foreach (var quote in quoteResult.Rows)
                {
                    // Only quotes received strictly after the last login are counted.
                    if (quote.DateReceived > lastLoginDate)
                    {
                        count++;
                    }
                }
                QuotesSinceLastLogin = count.ToString();
            }

            //Get job deliveries
            var deliveriesResult = api.Get<BraneNo.Models.Job>(string.Format(api.Url("JOB_DELIVERIES"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, JobGarrarenGuid), null);
            // Each returned row counts as one expected delivery; an empty or null result keeps
            // "0".
            if (deliveriesResult != null && deliveriesResult.Rows.Count > 0)
            {
                ExpectedVendorDeliveries = deliveriesResult.Rows.Count.ToString();
            }

            //Get job team
            parameters.Clear();
            parameters.Add("org", AppProvider.MainForm.ViewModel.LocalSettings.OrganizationGuid);
            var teamResult = api.Get<Team>(string.Format(api.Url("JOB_TEAM"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, JobGarrarenGuid), parameters);

            // A null result leaves Teams unset; logos are downloaded one by one, only for teams
            // whose organization has a non-empty logo URL.
            if (teamResult != null)
            {
                Teams = teamResult.Rows;
                if (Teams.Count > 0)
                {
                    foreach (var team in Teams)
                    {
                        if (team.Organization != null)
                        {
                            if (!string.IsNullOrEmpty(team.Organization.Logo))
                            {
                                team.OrganizationLogo = api.GetImageFromUrl(team.Organization.Logo);
                            }
                        }
                    }
                }

            }

        }
    }
}
