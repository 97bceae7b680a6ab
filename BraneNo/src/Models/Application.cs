namespace BraneNo.Models
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The user application model.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Gets or sets the GarraRen GUID of the application.
        /// </summary>
        [JsonProperty("garraren_app_guid")]
        public string GarrarenAppGuid { get; set; }

        /// <summary>
        /// Gets or sets the GarraRen ID of the application.
        /// </summary>
        [JsonProperty("garraren_app_id")]
        public string GarrarenAppId { get; set; }

        /// <summary>
        /// Gets or sets the name of the application.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the type of the application.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the logo of the application.
        /// </summary>
        [JsonProperty("logo")]
        public string Logo { get; set; }

        /// <summary>
        /// Gets or sets the data source of application.
        /// </summary>
        [JsonProperty("data_source")]
        public string DataSource { get; set; }

        /// <summary>
        /// Gets or sets the list of application attributes.
        /// </summary>
        [JsonProperty("attributes")]
        public List<Attribute> Attributes { get; set; }
    }
}
