using BraneNo.Charts;
using BraneNo.Models;
using BraleVel.Controls;
using BraneNo;
using BraleVel.Services;
using BraleVel.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;

namespace BraleVel.ViewModels
{
    /// <summary>
    /// Built by DevExpress as a POCO subclass; the virtual properties raise change notifications
    /// for the bound dashboard.
    /// </summary>
    [POCOViewModel()]
    public class PriceManagementDashboardViewModel
    {
        /// <summary>
        /// Unapplied updates from vendors count. Computing this value will identify published updates without having been downloaded.
        /// </summary>
        public virtual string UnappliedPriceUpdates { get; set; }
        /// <summary>
        /// History of applied updates to the GARRAREN Unit pricing database.
        /// </summary>
        public virtual List<CatalogUpdate> AppliedUpdates { get => appliedUpdates; set { appliedUpdates = value; } }
        /// <summary>
        /// Vendor updates that have not been applied yet.
        /// </summary>
        public virtual List<CatalogUpdate> NewUpdates { get => newUpdates; set { newUpdates = value; } }

        private List<CatalogUpdate> appliedUpdates = new List<CatalogUpdate>();
        private List<CatalogUpdate> newUpdates = new List<CatalogUpdate>();
        private List<Quote> vendorQuotes = new List<Quote>();

        /// <summary>
        /// New vendor quotes submitted count calculation.
        /// </summary>
        public virtual string VendorQuotes { get; set; }
        /// <summary>
        /// New vendor quotes submitted. 
        /// </summary>
        public virtual List<Quote> Quotes { get => vendorQuotes; set { vendorQuotes = value; } }
        /// <summary>
        /// BRANENO Client.
        /// </summary>
        public BraneNoClient api = AppProvider.MainForm.ViewModel.BraneNoClient;
        
        /// <summary>
        /// Profile status count pie widget.
        /// </summary>
        public virtual List<GarrarenPieChart> ProfileItemStatuses { get; set; }
        /// <summary>
        /// Date when profile contents were last synced with main catalog database.
        /// </summary>
        public virtual string LastProfileSync { get; set; }
        /// <summary>
        /// Count of profile items for the authenticated user. 
        /// </summary>
        public virtual string CurrentProfileItems { get; set; }

        /// <summary>
        /// Date of user last login to GARRAREN front-end account.
        /// </summary>
        DateTime lastLoginDate;
        /// <summary>
        /// Protected so instances come only from the DevExpress POCO factory.
        /// </summary>
        protected PriceManagementDashboardViewModel() { }
        public void Init()
        {
            ProfileItemStatuses = new List<GarrarenPieChart>();
            // N0 adds group separators, so 12345 shows as "12,345".
            CurrentProfileItems = "Total Profile Items Loaded in GARRAREN: " + AppProvider.MainForm.ViewModel.CurrentUserInformation.CurrentProfileItemCount.ToString("N0");
            // With no stored last login, lastLoginDate stays DateTime.MinValue, so every received
            // quote counts as new.
            if (!string.IsNullOrEmpty(AppProvider.MainForm.ViewModel.LastLogin))
            {
                // Parse uses the current culture and throws on text it cannot read.
                lastLoginDate = DateTime.Parse(AppProvider.MainForm.ViewModel.LastLogin);
            }

            LastProfileSync = AppProvider.MainForm.ViewModel.CurrentUserInformation.LastProfileSyncDate.ToString("MMMM d, yyyy");
            // Get applied catalog updates
            var queryParameters = new Dictionary<string, string>();
            // Slice colors here line up with the per-update status charts below: green active,
            // pink price on application, yellow discontinued.
            ProfileItemStatuses.Add(new GarrarenPieChart() { Argument = "Active and Priced", Value = AppProvider.MainForm.ViewModel.CurrentUserInformation.Active, Color = Color.Green });
            ProfileItemStatuses.Add(new GarrarenPieChart() { Argument = "Price-On-Application", Value = AppProvider.MainForm.ViewModel.CurrentUserInformation.POA, Color = Color.Pink });
            ProfileItemStatuses.Add(new GarrarenPieChart() { Argument = "User Managed", Value = AppProvider.MainForm.ViewModel.CurrentUserInformation.UserManager, Color = Color.Blue });
            ProfileItemStatuses.Add(new GarrarenPieChart() { Argument = "Discontinued", Value = AppProvider.MainForm.ViewModel.CurrentUserInformation.Discontinued, Color = Color.Yellow });
            queryParameters.Add("status", "APPLIED");
            AppliedUpdates = api.Get<CatalogUpdate>(string.Format(api.Url("PU"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, AppProvider.MainForm.ViewModel.LocalSettings.ApplicationGuid), queryParameters).Rows;
            foreach (CatalogUpdate update in AppliedUpdates)
            {
                // Keeps the most recently applied download, taking its date, first report and meta
                // in place of the update's own.
                foreach (CatalogUpdateDownload download in update.Downloads)
                {
                    if (download.Applied > update.Applied)
                    {
                        update.Applied = download.Applied;
                        // An empty report stands in when the download has none, so bindings on
                        // Report get an object rather than null.
                        update.Report = download.Reports.Count > 0 ? download.Reports[0] : new Reports();
                        update.ReportUrl = update.Report.Url;
                        update.Meta = download.Meta;
                    }
                }

                string appliedDate = update.Applied.ToString("MMMM d, yyyy");
                string publishedDate = update.Published.ToString("MMMM d, yyyy");

                update.AppliedFormatted = "Date Applied: " + appliedDate;
                update.PublishedFormatted = "Date Published: " + publishedDate;
                // The label prefix is written onto the Type field itself, so running this loop
                // again on the same objects would add it twice.
                update.Type = "Update File Type: " + update.Type;
                
                // SupplierGroup is copied to the update after the prefix is added, so both show
                // the labeled text.
                update.Meta.SupplierGroup = "Supplier Group: " + update.Meta.SupplierGroup;
                update.Meta.TotalFormatted = update.Meta.Total.ToString("N0");
                update.SupplierGroup = update.Meta.SupplierGroup;
                update.TotalItems = update.Meta.Total;
                update.TotalFormatted = update.Meta.TotalFormatted;
                // The applied, excluded and skipped counts feed each update's own pie chart.
                update.AppliedItems.Add(new GarrarenPieChart() { Argument = "Applied", Value = update.Meta.Applied});
                update.AppliedItems.Add(new GarrarenPieChart() { Argument = "Excluded", Value = update.Meta.Excluded});
                update.AppliedItems.Add(new GarrarenPieChart() { Argument = "Skipped - User Managed Items", Value = update.Meta.Skipped});

                update.StatusCounts.Add(new GarrarenPieChart() { Argument = "Active/Priced", Value = update.Meta.Active, Color = Color.Green });
                update.StatusCounts.Add(new GarrarenPieChart() { Argument = "Price-On-Application", Value = update.Meta.POA, Color = Color.Pink });
                update.StatusCounts.Add(new GarrarenPieChart() { Argument = "Discontinued", Value = update.Meta.Discontinued, Color = Color.Yellow });
            }

            // Sorted after the loop because the loop can move Applied forward to a later download
            // date.
            AppliedUpdates = AppliedUpdates.OrderByDescending(x => x.Applied).ToList();

            // Get new updates available but not applied
            queryParameters.Clear();
            queryParameters.Add("status", "NEW");
            // Uses the same endpoint as applied updates; only the status filter differs.
            NewUpdates = api.Get<CatalogUpdate>(string.Format(api.Url("PU"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, AppProvider.MainForm.ViewModel.LocalSettings.ApplicationGuid), queryParameters).Rows;
            
            //Order the list of updates by updated date, starting with the most recent updates.
            NewUpdates = NewUpdates.OrderByDescending(x => x.Published).ToList();
            
            //Update the UnappliedPriceUpdates string property with the New Update count.
            UnappliedPriceUpdates = NewUpdates.Count.ToString();

            //Grab active token to determine all quotes that haven't been applied/reviewed yet.
            queryParameters.Clear();
            // This filter is not passed on; the quotes request below sends null, so every quote is
            // fetched and filtered by date here.
            queryParameters.Add("status", "NEW");
            Response<Quote> quoteResult = api.Get<Quote>(string.Format(api.Url("QUOTES"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), null);
            if (quoteResult != null)
            {
                int count = 0;
                foreach(var quote in quoteResult.Rows)
                {
                    // Only quotes received strictly after the last login are counted.
                    if(quote.DateReceived > lastLoginDate)
                    {
                        count = count + 1;
                    }
                }
                VendorQuotes = count.ToString();
            }          
        }
    }
}
