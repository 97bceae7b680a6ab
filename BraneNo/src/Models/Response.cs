namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The response model.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Gets or sets the format.
        /// </summary>
        [JsonProperty("format")]
        public string Format { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the method.
        /// </summary>
        [JsonProperty("method")]
        public string Method { get; set; }

        /// <summary>
        /// Gets or sets the record count.
        /// </summary>
        [JsonProperty("record_count")]
        public int RecordCount { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        [JsonProperty("start_time")]
        public double StartTime { get; set; }

        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        [JsonProperty("status_code")]
        public int StatusCode { get; set; }

        /// <summary>
        /// Gets or sets the total count.
        /// </summary>
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }

        /// <summary>
        /// Gets or sets the total time.
        /// </summary>
        [JsonProperty("total_time")]
        public double TotalTime { get; set; }

        /// <summary>
        /// Gets or sets the URI.
        /// </summary>
        [JsonProperty("uri")]
        public string Uri { get; set; }
    }
}
