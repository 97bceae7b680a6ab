namespace BraneNo.Models
{
    using System.Collections.Generic;
    using System.Net;
    using Newtonsoft.Json;

    /// <summary>
    /// The response container.
    /// </summary>
    /// <typeparam name="T">The type.</typeparam>
    public class Response<T> : BasicModel
    {
        /// <summary>
        /// Gets or sets the API response.
        /// </summary>
        [JsonProperty("response")]
        public Response ApiResponse { get; set; }

        /// <summary>
        /// Gets or sets the rows.
        /// </summary>
        [JsonProperty("rows")]
        public List<T> Rows { get; set; }
    }

    /// <summary>
    /// The response container.
    /// </summary>
    /// <typeparam name="T">The type.</typeparam>
    public class ClassResponse<T> : BasicModel
    {
        /// <summary>
        /// Gets or sets the API response.
        /// </summary>
        [JsonProperty("response")]
        public Response ApiResponse { get; set; }

        /// <summary>
        /// Gets or sets the rows.
        /// </summary>
        [JsonProperty("rows")]
        public T Rows { get; set; }
    }

    /// <summary>
    /// The response container.
    /// </summary>
    /// <typeparam name="T">The type.</typeparam>
    public class ListResponse<T> : BasicModel
    {
        /// <summary>
        /// Without a JsonProperty, this binds to a JSON member named "List". Newtonsoft matches
        /// member names case-insensitively.
        /// </summary>
        public List<T> List { get; set; }
    }

    /// <summary>
    /// The basic model.
    /// </summary>
    public abstract class BasicModel
    {
        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        [JsonProperty("error")]
        public Error Error { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance has an error.
        /// </summary>
        /// <returns>A value indicating whether there is an error.</returns>
        public bool HasError() => Error != null;

        /// <summary>
        /// This is not part of the JSON. It is attached after deserialization through
        /// AddResponseInfo.
        /// </summary>
        private ResponseInfo responseInfo;

        internal void AddResponseInfo(ResponseInfo info)
        {
            this.responseInfo = info;
        }

        /// <summary>
        /// This returns null when no headers were recorded. It needs AddResponseInfo to have been
        /// called first, otherwise responseInfo is null and this throws.
        /// </summary>
        public string Header(string key)
        {
            return this.responseInfo.Headers?.Get(key);
        }

        public WebHeaderCollection Headers()
        {
            return this.responseInfo.Headers;
        }

        /// <summary>
        /// AddResponseInfo must have been called first. With ResponseInfo.Empty, this returns the
        /// default status code value, 0.
        /// </summary>
        public HttpStatusCode StatusCode()
        {
            return this.responseInfo.StatusCode;
        }
    }
}
