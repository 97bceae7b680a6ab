namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The User model.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Gets or sets the GarraRen ID of the user.
        /// </summary>
        [JsonProperty("garraren_user_guid")]
        public string GarrarenUserGuid { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        [JsonProperty("last_name")]
        public string LastName { get; set; }
    }
}
