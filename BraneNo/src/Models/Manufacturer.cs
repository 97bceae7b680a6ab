namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The manufacturer container.
    /// </summary>
    public class Manufacturer
    {
        /// <summary>
        /// Gets or sets the ref.
        /// </summary>
        [JsonProperty("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the logo URL.
        /// </summary>
        [JsonProperty("logo")]
        public string LogoUrl { get; set; }
    }
}
