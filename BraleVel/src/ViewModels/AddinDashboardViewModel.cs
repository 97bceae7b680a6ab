/*
 * Fills the dashboard's counters and lists through a series of API calls made in Init. Each
 * counter starts at "0" and is replaced only when its response is non-null. News and alerts keep
 * their rows with formatted dates, and news items also get a downloaded manufacturer logo. New
 * alerts and quotes are counted against the last login date. One query dictionary is cleared and
 * refilled for each request.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using System;
using System.Collections.Generic;
using BraneNo;
using BraneNo.Models;
using BraleVel.Utils;

namespace BraleVel.ViewModels
{
    [POCOViewModel]
    public class AddinDashboardViewModel
    {
        /// <summary>
        /// This field initializer runs when the instance is constructed, so the main form and its
        /// view model must already exist at that point.
        /// </summary>
        private BraneNoClient api = AppProvider.MainForm.ViewModel.BraneNoClient;
        private DateTime lastLoginDate;
        public virtual string UnAppliedUpdates { get; set; }
        public virtual string QuotesSinceLastLogin { get; set; }
        public virtual string AlertsSinceLastLogin { get; set; }
        public virtual string CurrentFabShopBackOrders { get; set; }

        public virtual List<News> News { get; set; }
        public virtual List<Alert> Alerts { get; set; }
        protected AddinDashboardViewModel()
        {

        }

        public void Init()
        {
            UnAppliedUpdates = "0";
            QuotesSinceLastLogin = "0";
            AlertsSinceLastLogin = "0";
            CurrentFabShopBackOrders = "0";

            if (!string.IsNullOrEmpty(AppProvider.MainForm.ViewModel.LastLogin))
            {
                // If LastLogin is empty, lastLoginDate keeps DateTime.MinValue, so every alert and
                // quote is counted as new.
                lastLoginDate = DateTime.Parse(AppProvider.MainForm.ViewModel.LastLogin);
            }

            var queryParameters = new Dictionary<string, string>();


            #region News
            // Any failure here, including a logo download, is swallowed: News stays unset and the
            // later requests still run.
            try
            {
                queryParameters.Add("view", "details");
                Response<News> newsResponse = api.Get<News>(string.Format(api.Url("NEWS"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), queryParameters);

                if (newsResponse != null)
                {
                    News = newsResponse.Rows;
                    foreach (var n in News)
                    {
                        n.PublishedFormatted = n.Published.ToString("MMMM d, yyyy");
                        if (n.Manufacturer != null && !string.IsNullOrEmpty(n.Manufacturer.LogoUrl)) 
                        {
                            n.ManufacturerLogo = api.GetImageFromUrl(n.Manufacturer.LogoUrl);
                        }
                    }
                }
            }
            catch (Exception) { }
            #endregion

            // queryParameters is reused, so it must be cleared before each request or view=details would be
            // sent with alerts.
            queryParameters.Clear();
            queryParameters.Add("limit", "10");
            queryParameters.Add("shown", "0");

            #region Alerts
            // Unlike news, this request and the ones after it are unguarded, so an exception here
            // ends Init with the remaining counters still at "0".
            Response<Alert> alerts = api.Get<Alert>(string.Format(api.Url("ALERTS"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), queryParameters);

            if (alerts != null)
            {
                Alerts = alerts.Rows;
                int newAlertCount = 0;
                foreach (Alert a in Alerts)
                {
                    a.FormattedDate = a.Date.ToString("MMMM d, yyyy");
                    // The comparison is inclusive. With a last login at 10:00, an alert dated
                    // exactly 10:00 counts as new. Only the returned rows are counted, and the
                    // limit parameter requests at most 10.
                    if (a.Date >= lastLoginDate)
                    {
                        newAlertCount++;
                    }
                }
                AlertsSinceLastLogin = newAlertCount.ToString();
            }
            #endregion



            queryParameters.Clear();
            queryParameters.Add("status", "NEW");
            Response<CatalogUpdate> updates = api.Get<CatalogUpdate>(string.Format(api.Url("PU"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, AppProvider.MainForm.ViewModel.LocalSettings.ApplicationGuid), queryParameters);

            if (updates != null)
            {
                // The number of returned rows with status NEW, stored as a string for binding.
                UnAppliedUpdates = updates.Rows.Count.ToString();
            }

            queryParameters.Clear();
            queryParameters.Add("delivery", "FABRICATION-SHOP");
            Response<BackOrder> backorders = api.Get<BackOrder>(string.Format(api.Url("BO"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), queryParameters);
            if (backorders != null)
            {
                CurrentFabShopBackOrders = backorders.Rows.Count.ToString();
            }

            // Passes null instead of the shared dictionary, so the backorder delivery filter is
            // not applied to quotes.
            Response<Quote> quotes = api.Get<Quote>(string.Format(api.Url("QUOTES"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken), null);

            if (quotes != null)
            {
                int newQuoteCount = 0;
                foreach (var q in quotes.Rows)
                {
                    if (q.DateReceived >= lastLoginDate)
                    {
                        newQuoteCount++;
                    }
                }
                QuotesSinceLastLogin = newQuoteCount.ToString();
            }
        }
    }
}
