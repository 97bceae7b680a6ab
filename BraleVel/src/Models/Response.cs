/*
 * Metadata block of a service reply: format, message, method, URI, status code, record and total
 * counts, and start and total times.
 */
using Newtonsoft.Json;

namespace BraleVel.Models
{
    public class Response
    {
        [JsonProperty("format")]
        public string format { get; set; }
        [JsonProperty("message")]
        public string message { get; set; }
        [JsonProperty("method")]
        public string method { get; set; }
        [JsonProperty("record_count")]
        public int record_count { get; set; }
        /// <summary>
        /// Times are doubles, so fractional values in the JSON are kept.
        /// </summary>
        [JsonProperty("start_time")]
        public double start_time { get; set; }
        [JsonProperty("status_code")]
        public int status_code { get; set; }
        [JsonProperty("total_count")]
        public int total_count { get; set; }
        [JsonProperty("total_time")]
        public double total_time { get; set; }
        [JsonProperty("uri")]
        public string uri { get; set; }
    }
}
