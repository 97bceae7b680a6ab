namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The user application attribute model.
    /// </summary>
    public class Attribute
    {
        /// <summary>
        /// Gets or sets the name of the attribute.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value of the attribute.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
