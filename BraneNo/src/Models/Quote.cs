namespace BraneNo.Models
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// The Quote model.
    /// </summary>
    public class Quote
    {
        /// <summary>
        /// Gets or sets the Garraren GUID.
        /// </summary>
        [JsonProperty("garraren_guid")]
        public string GarrarenGuid { get; set; }

        /// <summary>
        /// Gets or sets the date received.
        /// </summary>
        [JsonProperty("date_received")]
        public DateTime DateReceived { get; set; }
    }
}
