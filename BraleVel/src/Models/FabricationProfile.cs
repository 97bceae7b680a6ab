/*
 * JSON shape of a fabrication profile, where each JsonProperty key matches the C# property name.
 */
using Newtonsoft.Json;

namespace BraleVel.Models
{
    public class FabricationProfile
    {
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("description")]
        public string description { get; set; }
        [JsonProperty("reference")]
        public string reference { get; set; }
        [JsonProperty("garraren_guid")]
        public string garraren_guid { get; set; }
        /// <summary>
        /// Holds an integer, not a collection, despite the plural key.
        /// </summary>
        [JsonProperty("items")]
        public int items { get; set; }
    }
}
