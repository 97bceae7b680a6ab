namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The Organization model.
    /// </summary>
    public class Organization
    {
        /// <summary>
        /// Gets or sets the GarraRen ID of the organization.
        /// </summary>
        [JsonProperty("garraren_org_id")]
        public string GarrarenOrgId { get; set; }

        /// <summary>
        /// Gets or sets the name of the organization.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the logo of the organization.
        /// </summary>
        [JsonProperty("logo")]
        public string Logo { get; set; }
    }
}
