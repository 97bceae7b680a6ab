namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The Team model: a participant organization of a project.
    /// </summary>
    public class Team
    {
        /// <summary>
        /// Gets or sets the organization.
        /// </summary>
        [JsonProperty("org")]
        public Organization Organization { get; set; }

        /// <summary>
        /// Gets or sets the logo of the organization (not part of the JSON).
        /// </summary>
        [JsonIgnore]
        public System.Drawing.Image OrganizationLogo { get; set; }
    }
}
