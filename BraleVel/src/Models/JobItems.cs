/*
 * Describes a job item with fewer fields than JobItemDetailView, each property mapped to a JSON
 * key, with one-field classes for job cost, order conditions and work breakdown.
 */
using Newtonsoft.Json;

namespace BraleVel.Models
{
    public class JobItems
    {
        [JsonProperty("size")]
        public string size { get; set; }
        [JsonProperty("description")]
        public string description { get; set; }
        [JsonProperty("mfr_name")]
        public string mfr_name { get; set; }
        [JsonProperty("mfr_part_number")]
        public string mfr_part_number { get; set; }
        [JsonProperty("upc")]
        public string upc { get; set; }
        [JsonProperty("org_item_id")]
        public string org_item_id { get; set; }
        [JsonProperty("hph_code")]
        public string hph_code { get; set; }
        [JsonProperty("org_system_id")]
        public string org_system_id { get; set; }
        /// <summary>
        /// weight is text here, whereas JobItemDetailView reads the same key as a double.
        /// </summary>
        [JsonProperty("weight")]
        public string weight { get; set; }
        [JsonProperty("job_cost")]
        public JobCost job_cost { get; set; }
        [JsonProperty("order_conditions")]
        public OrderConditions order_conditions { get; set; }
        [JsonProperty("work_breakdown")]
        public WorkBreakDown work_breakdown { get; set; }
        /// <summary>
        /// selected is a JSON key here, unlike in JobItemDetailView, where it has no JsonProperty.
        /// </summary>
        [JsonProperty("selected")]
        public bool selected { get; set; }
        [JsonProperty("quantities")]
        public Quantity quantities { get; set; }
    }

    public class JobCost
    {
        [JsonProperty("material_cost_code")]
        public string material_cost_code { get; set; }
    }

    public class OrderConditions
    {
        /// <summary>
        /// Kept as text, as in JobItemOrderConditions, where SetNestedProperties treats only Yes as
        /// true.
        /// </summary>
        [JsonProperty("allow_substitutes")]
        public string allow_substitutes { get; set; }
    }

    public class WorkBreakDown
    {
        [JsonProperty("system")]
        public string system { get; set; }
    }
}
