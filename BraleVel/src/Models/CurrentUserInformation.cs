/*
 * Holds the state of the signed-in session in one mutable object: login flags, the current profile
 * and its counts, settings, the user list, pricing fields and sync options. Every member is a
 * public read-write property, so any holder can change it. The constructor sets only four of them,
 * and only two of those differ from the type defaults.
 */
using LINQtoCSV;
using System;
using System.Collections.Generic;

namespace BraleVel.Models
{
    public class CurrentUserInformation
    {
        /// <summary>
        /// Settings and GarrarenUsers start non-null, so callers can use them without null checks.
        /// </summary>
        public CurrentUserInformation()
        {
            this.Settings = new Settings();
            this.GarrarenUsers = new List<GarrarenUsers>();
            // Global sync is on unless a caller turns it off; GarrarenCatalogExists is set to
            // false explicitly, which matches its default.
            this.ShouldAllowGlobalSync = true;
            this.GarrarenCatalogExists = false;

        }

        public bool IsLoggedIn { get; set; }
        public bool HasSettings { get; set; }
        public string LoggedInUser { get; set; }
        public string CurrentProfileId { get; set; }
        public string CurrentProfileName { get; set; }
        public long CurrentProfileItemCount { get; set; }
        public Settings Settings { get; set; }
        /// <summary>
        /// Declared dynamic, so member access on it is bound at run time and a misspelled member
        /// fails only when that line runs.
        /// </summary>
        public dynamic Subscriptions { get; set; }
        public List<GarrarenUsers> GarrarenUsers { get; set; }
        public string SupplierGroup { get; set; }
        public string PriceList { get; set; }
        public int TotalItemsInPriceUpdateFile { get; set; }
        public bool ShouldAllowGlobalSync { get; set; }
        public bool GarrarenCatalogExists { get; set; }
        /// <summary>
        /// Not set by the constructor, so it reads as DateTime.MinValue until something assigns it.
        /// </summary>
        public DateTime LastProfileSyncDate { get; set; }
        public int Active { get; set; }
        public int Discontinued { get; set; }
        public int POA { get; set; }
        public int UserManager {get; set; }
    }
}
