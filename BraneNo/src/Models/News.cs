namespace BraneNo.Models
{
    using System;
    using System.Drawing;
    using Newtonsoft.Json;

    /// <summary>
    /// The news container.
    /// </summary>
    public class News
    {
        /// <summary>
        /// Gets or sets the GarraRen GUID of the news story.
        /// </summary>
        [JsonProperty("garraren_guid")]
        public string GarrarenGuid { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the creation date and time.
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or sets the date and time the story was last modified.
        /// </summary>
        [JsonProperty("last_modified")]
        public DateTime LastModified { get; set; }

        /// <summary>
        /// Gets or sets the date and time the story was published.
        /// </summary>
        [JsonProperty("published")]
        public DateTime Published { get; set; }

        /// <summary>
        /// Gets or sets the date and time the news story expires.
        /// </summary>
        [JsonProperty("expired")]
        public DateTime Expires { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        [JsonProperty("caption")]
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the full story body.
        /// </summary>
        [JsonProperty("body")]
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the story manufacturer.
        /// </summary>
        [JsonProperty("manufacturer")]
        public Manufacturer Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets the formatted publish date.
        /// </summary>
        public string PublishedFormatted { get; set; }

        /// <summary>
        /// Gets or sets the image for the manufacturer logo.
        /// </summary>
        public Image ManufacturerLogo { get; set; }
    }
}
