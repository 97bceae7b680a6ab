/*
 * Holds one type, description and value triple attached to a Job through its external_references
 * list; only these three JsonProperty members are serialized.
 */
using Newtonsoft.Json;

namespace BraleVel.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class JobExternalReference
    {
        [JsonProperty("type")]
        public string type { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }

        [JsonProperty("value")]
        public string value { get; set; }


    }

}
