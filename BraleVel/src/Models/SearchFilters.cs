/*
 * JSON shape of faceted-search data, grouped by manufacturer, job cost, prefabrication, bid and
 * design. Each group holds lists of facet values under the service's key names. Any group whose
 * key is missing from the JSON stays null, and so does any missing list within a group. The bid
 * group is read as a flat list of strings rather than as a keyed object.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BraleVel.Models
{
    public class FacetedSearchData
    {
        [JsonProperty("manufacturer")]
        public ManufacturerFS manufacturer { get; set; }
        [JsonProperty("jobcost")]
        public JobCostFS jobcost { get; set; }
        [JsonProperty("prefabrication")]
        public PrefabricationFS prefabrication { get; set; }
        /// <summary>
        /// A flat string list, unlike the other four groups; Newtonsoft throws if the JSON holds an
        /// object under this key.
        /// </summary>
        [JsonProperty("bid")]
        public List<string> bid { get; set; }
        [JsonProperty("design")]
        public DesignFS design { get; set; }
    }

    public class ManufacturerFS
    {
        [JsonProperty("mfr_name")]
        public List<string> mfr_name { get; set; }
    }

    public class JobCostFS
    {
        [JsonProperty("phase_name")]
        public List<string> phase_name { get; set; }
        [JsonProperty("cost_code_material_name")]
        public List<string> cost_code_material_name { get; set; }
        [JsonProperty("category_name")]
        public List<string> category_name { get; set; }
    }

    public class PrefabricationFS
    {
        [JsonProperty("spool_number")]
        public List<string> spool_number { get; set; }
        [JsonProperty("work_order_number")]
        public List<string> work_order_number { get; set; }
    }

    public class BidFS
    {
        /// <summary>
        /// BidFS keys start with capitals and are matched by the explicit names given here.
        /// </summary>
        [JsonProperty("Drawing")]
        public List<string> Drawing { get; set; }
        [JsonProperty("Floor")]
        public List<string> Floor { get; set; }
        /// <summary>
        /// The key Item Type contains a space that no C# name can hold, so the attribute maps it to
        /// ItemType.
        /// </summary>
        [JsonProperty("Item Type")]
        public List<string> ItemType { get; set; }
        /// <summary>
        /// A property named System shadows the System namespace inside this class, so any code
        /// added here must refer to that namespace through global::System.
        /// </summary>
        [JsonProperty("System")]
        public List<string> System { get; set; }
    }

    public class DesignFS
    {
        [JsonProperty("Cid")]
        public List<string> Cid { get; set; }
        /// <summary>
        /// Install Type, Service Group and Service Type contain spaces, so only the explicit names
        /// can map them.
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
        /// Shadows the System namespace within DesignFS, as in BidFS.
        /// </summary>
        [JsonProperty("System")]
        public List<string> System { get; set; }
        [JsonProperty("Zone")]
        public List<string> Zone { get; set; }
    }
}
