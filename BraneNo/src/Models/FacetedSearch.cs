/*
 * Maps faceted-search JSON into nested classes. FacetedSearch has no members of its own and only
 * encloses the others. FacetedSearchData holds one object per facet group, and each group class
 * holds lists of string values. Newtonsoft.Json fills every property through its JsonProperty
 * name, and a group or list missing from the JSON stays null.
 */
namespace BraneNo.Models
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The Faceted Search Data model.
    /// </summary>
    public class FacetedSearch
    {
        /// <summary>
        /// The FacetedSearchData class.
        /// </summary>
        public class FacetedSearchData
        {
            /// <summary>
            /// If the payload has no "manufacturer" key this stays null, and the same holds for the
            /// other four groups, so readers must check each one before use.
            /// </summary>
            [JsonProperty("manufacturer")]
            public ManufacturerFS manufacturer { get; set; }

            [JsonProperty("jobcost")]
            public JobCostFS jobcost { get; set; }

            [JsonProperty("prefabrication")]
            public PrefabricationFS prefabrication { get; set; }

            [JsonProperty("bid")]
            public BidFS bid { get; set; }

            [JsonProperty("design")]
            public DesignFS design { get; set; }
        }

        /// <summary>
        /// The ManufacturerFS class.
        /// </summary>
        public class ManufacturerFS
        {
            /// <summary>
            /// The JSON value is an array that becomes this list. If the key is absent the list is
            /// null, not empty.
            /// </summary>
            [JsonProperty("mfr_name")]
            public List<string> mfr_name { get; set; }
        }

        /// <summary>
        /// The JobCostFS class.
        /// </summary>
        public class JobCostFS
        {
            [JsonProperty("phase_name")]
            public List<string> phase_name { get; set; }

            [JsonProperty("cost_code_material_name")]
            public List<string> cost_code_material_name { get; set; }

            [JsonProperty("category_name")]
            public List<string> category_name { get; set; }
        }

        /// <summary>
        /// The PrefabricationFS class.
        /// </summary>
        public class PrefabricationFS
        {
            [JsonProperty("spool_number")]
            public List<string> spool_number { get; set; }

            [JsonProperty("work_order_number")]
            public List<string> work_order_number { get; set; }
        }

        /// <summary>
        /// The BidFS class.
        /// </summary>
        public class BidFS
        {
            [JsonProperty("Drawing")]
            public List<string> Drawing { get; set; }

            [JsonProperty("Floor")]
            public List<string> Floor { get; set; }

            /// <summary>
            /// The JSON key contains a space, so only this attribute can bind it to ItemType.
            /// Changing the attribute text would leave the list unfilled.
            /// </summary>
            [JsonProperty("Item Type")]
            public List<string> ItemType { get; set; }

            /// <summary>
            /// Inside BidFS the name System refers to this property, so any System type written in
            /// this class must be reached through global::System.
            /// </summary>
            [JsonProperty("System")]
            public List<string> System { get; set; }
        }

        /// <summary>
        /// The DesignFS class.
        /// </summary>
        public class DesignFS
        {
            [JsonProperty("Cid")]
            public List<string> Cid { get; set; }

            /// <summary>
            /// As with "Item Type", the spaced keys here and in the next two properties bind only
            /// through their attributes.
            /// </summary>
            [JsonProperty("Install Type")]
            public List<string> InstallType { get; set; }

            [JsonProperty("Material")]
            public List<string> Material { get; set; }

            [JsonProperty("Service Group")]
            public List<string> ServiceGroup { get; set; }

            [JsonProperty("Service Type")]
            public List<string> ServiceType { get; set; }

            [JsonProperty("Source")]
            public List<string> Source { get; set; }

            [JsonProperty("Spec")]
            public List<string> Spec { get; set; }

            [JsonProperty("Spool")]
            public List<string> Spool { get; set; }

            /// <summary>
            /// Same System name clash as in BidFS.
            /// </summary>
            [JsonProperty("System")]
            public List<string> System { get; set; }

            [JsonProperty("Zone")]
            public List<string> Zone { get; set; }
        }
    }
}
