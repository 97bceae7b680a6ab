namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The Expected Delivery model.
    /// </summary>
    public class ExpectedDelivery
    {
        /// <summary>
        /// Gets or sets the Garraren GUID.
        /// </summary>
        [JsonProperty("garraren_guid")]
        public string GarrarenGuid { get; set; }
    }
}
