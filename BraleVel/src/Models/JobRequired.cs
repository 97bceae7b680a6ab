/*
 * JSON shapes for creating a job. JobRequiredFields holds the job's number, name, description and
 * status, plus a list of external references, each a type, description and value.
 * JobRequiredResponse reads back the garraren_id string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BraleVel.Models
{
    public class JobRequiredFields
    {
        [JsonProperty("number")]
        public string number { get; set; }
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("description")]
        public string description { get; set; }
        [JsonProperty("status")]
        public string status { get; set; }
        /// <summary>
        /// Left null unless a caller assigns it; with Newtonsoft's default settings a null list is
        /// written as null rather than as an empty array.
        /// </summary>
        [JsonProperty("external_references")]
        public List<JobRequiredExternalReferences> external_references { get; set; }
    }

    public class JobRequiredExternalReferences
    {
        [JsonProperty("type")]
        public string type { get; set; }
        [JsonProperty("description")]
        public string description { get; set; }
        [JsonProperty("value")]
        public string value { get; set; }
    }

    /// <summary>
    /// The same shape as GarrarenIdResponse: the id returned on creation.
    /// </summary>
    public class JobRequiredResponse
    {
        [JsonProperty("garraren_id")]
        public string garraren_id { get; set; }
    }

}
