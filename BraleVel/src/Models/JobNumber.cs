/*
 * JSON wrapper that carries a single project string.
 */
using Newtonsoft.Json;

namespace BraleVel.Models
{
    public class JobNumber
    {
        [JsonProperty("project")]
        public string project { get; set; }
    }
}
