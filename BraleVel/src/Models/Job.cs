/*
 * Describes a job read from or written to JSON: its identifier, number, name, description, status
 * and a list of external references.
 */
using Newtonsoft.Json;
namespace BraleVel.Models
{
    /// <summary>
    /// With OptIn, only members marked JsonProperty are serialized; every property here carries
    /// one.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Job
    {
        [JsonProperty("garraren_guid")]
        public string garraren_guid { get; set; }

        [JsonProperty("number")]
        public string number { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }
        [JsonProperty("external_references")]
        public List<JobExternalReference> external_references { get; set; }
    }
}
