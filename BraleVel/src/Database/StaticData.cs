/*
 * Holds the fixed catalog of permissions as key and display-text pairs in one static list shared
 * by the application. It covers organization administration, catalog and profile-item
 * synchronization, and profile cloning. It also covers price work, where updating prices, applying
 * vendor quotes and manual adjustment each appear once for the global profile and once for other
 * profiles.
 */
using System.Collections.Generic;
using BraleVel.Models;

namespace BraleVel.Database
{
    public class StaticData
    {
        public static List<Permission> Permissions = new List<Permission>()
        {
            new Permission(){ key = "ORG_LEVEL_ADMIN", right = "ORG Level Admin"},
            new Permission(){ key = "INITIATE_CATALOG_SYNC", right = "Initiate Catalog Synchronization"},
            new Permission(){ key = "INITIATE_PROFILE_ITEMS_SYNC", right = "Initiate Profile Items Synchronization"},
            new Permission(){ key = "UPDATE_GLOBAL_PROFILE_PRICES", right = "Update Prices (GLOBAL PROFILE)"},
            new Permission(){ key = "APPLY_GLOBAL_VENDOR_QUOTES", right = "Apply Vendor Quote (GLOBAL PROFILE)"},
            new Permission(){ key = "MANUAL_PRICE_UPDATE_GLOBAL", right = "Adjust Prices Manually (GLOBAL PROFILE)"},
            new Permission(){ key = "UPDATE_OTHER_PROFILE_PRICES", right = "Update Prices (OTHER PROFILE)"},
            new Permission(){ key = "APPLY_OTHER_VENDOR_QUOTES", right = "Apply Vendor Quote (OTHER PROFILE)"},
            new Permission(){ key = "MANUAL_PRICE_UPDATE_OTHER", right = "Adjust Prices Manually (OTHER PROFILE)"},
            new Permission(){ key = "CLONE_PROFILE", right = "Clone Profile"},
        };
    }
}
