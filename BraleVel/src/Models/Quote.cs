/*
 * JSON model of one vendor quote with its vendor, submitter, project and RFQ context, three
 * optional dates, attached links and an item count. The last three properties have no JsonProperty
 * attribute, so Newtonsoft maps them to keys with their own names if such keys are present.
 * Otherwise they keep their defaults, false and null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BraleVel.Models
{
    public class Quote
    {
        [JsonProperty("garraren_guid")]
        public string garraren_guid { get; set; }
        [JsonProperty("number")]
        public string number { get; set; }
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("description")]
        public string description { get; set; }
        [JsonProperty("workflow_status")]
        public string workflow_status { get; set; }
        [JsonProperty("vendor_number")]
        public string vendor_number { get; set; }
        [JsonProperty("vendor_name")]
        public string vendor_name { get; set; }
        [JsonProperty("submitter")]
        public string submitter { get; set; }
        /// <summary>
        /// Nullable, so a missing or null date in the JSON stays null instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("date_received")]
        public DateTime? date_received { get; set; }
        [JsonProperty("date_expires")]
        public DateTime? date_expires { get; set; }
        [JsonProperty("date_requested")]
        public DateTime? date_requested { get; set; }
        [JsonProperty("project_number")]
        public string project_number { get; set; }
        [JsonProperty("project_name")]
        public string project_name { get; set; }
        [JsonProperty("rfq_number")]
        public string rfq_number { get; set; }
        [JsonProperty("rfq_name")]
        public string rfq_name { get; set; }
        [JsonProperty("links")]
        public List<RFQTxDocs> links { get; set; }
        /// <summary>
        /// A plain int, so an absent key leaves it at 0.
        /// </summary>
        [JsonProperty("item_count")]
        public int item_count { get; set; }
        /// <summary>
        /// Starts false and nothing in this class sets it.
        /// </summary>
        public bool is_selected { get; set; }
        public string pdf_link { get; set; }
        public string excel_link { get; set; }
    }
}
