namespace BraneNo.Models
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// The Alert model.
    /// </summary>
    public class Alert
    {
        /// <summary>
        /// Gets or sets the Garraren GUID of the alert.
        /// </summary>
        [JsonProperty("garraren_guid")]
        public string GarrarenGuid { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the alert.
        /// </summary>
        [JsonProperty("date")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the title of the alert.
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the text of the alert.
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the formatted date and time of the alert.
        /// </summary>
        public string FormattedDate { get; set; }
    }
}
