/*
 * JSON body holding one string, the garraren_id value read from a reply.
 */
using Newtonsoft.Json;

namespace BraleVel.Models
{
    public class GarrarenIdResponse
    {
        [JsonProperty("garraren_id")]
        public string garraren_id { get; set; }
    }
}
