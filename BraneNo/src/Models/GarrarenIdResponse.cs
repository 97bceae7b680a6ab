namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The Garraren ID response.
    /// </summary>
    public class GarrarenIdResponse
    {
        /// <summary>
        /// Gets or sets the garraren ID.
        /// </summary>
        [JsonProperty("garraren_id")]
        public string GarrarenId { get; set; }
    }
}
