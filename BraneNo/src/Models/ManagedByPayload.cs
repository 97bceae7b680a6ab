namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The Managed By Payload model.
    /// </summary>
    public class ManagedByPayload
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [JsonProperty("type")]
        public string type { get; set; }

        /// <summary>
        /// Gets or sets the managed status.
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [JsonProperty("value")]
        public double value { get; set; }

        /// <summary>
        /// Gets or sets the price UOM.
        /// </summary>
        [JsonProperty("price_uom")]
        public string price_uom { get; set; }

        /// <summary>
        /// Gets or sets the managed by.
        /// </summary>
        [JsonProperty("managed_by")]
        public string managed_by { get; set; }

        /// <summary>
        /// Gets or sets the action.
        /// </summary>
        [JsonProperty("action")]
        public string action { get; set; }

        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        [JsonProperty("source")]
        public string source { get; set; }

        /// <summary>
        /// Gets or sets the source name.
        /// </summary>
        [JsonProperty("source_name")]
        public string source_name { get; set; }

        /// <summary>
        /// Gets or sets the source ref.
        /// </summary>
        [JsonProperty("source_ref")]
        public string source_ref { get; set; }

        /// <summary>
        /// Gets or sets the effective.
        /// </summary>
        [JsonProperty("effective")]
        public string effective_string { get; set; }

        /// <summary>
        /// Gets or sets the expiration.
        /// </summary>
        [JsonProperty("expiration")]
        public string expiration_string { get; set; }
    }
}
