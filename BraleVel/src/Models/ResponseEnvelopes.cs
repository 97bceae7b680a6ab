/*
 * Envelope types for service replies, all built on BasicModel. Response<T> pairs the metadata
 * block with a list of rows, ClassResponse<T> pairs it with a single rows value, and
 * ListResponse<T> holds only a list. BasicModel carries any error object and, after
 * AddResponseInfo, the HTTP headers and status code.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net;

namespace BraleVel.Models
{
    public class Response<T> : BasicModel
    {
        [JsonProperty("response")]
        public Response response { get; set; }
        [JsonProperty("rows")]
        public List<T> rows { get; set; }
    }

    public class ClassResponse<T> : BasicModel
    {
        [JsonProperty("response")]
        public Response response { get; set; }
        [JsonProperty("rows")]
        public T rows { get; set; }
    }

    public class ListResponse<T> : BasicModel
    {
        public List<T> List { get; set; }
    }

    public abstract class BasicModel
    {
        [JsonProperty("error")]
        public Error Error { get; set; }

        private ResponseInfo responseInfo;

        /// <summary>
        /// True whenever the JSON held a non-null error key.
        /// </summary>
        public bool HasError() => Error != null;

        internal void AddResponseInfo(ResponseInfo info)
        {
            this.responseInfo = info;
        }

        /// <summary>
        /// AddResponseInfo must run first: otherwise responseInfo is null and this method and the
        /// next two throw NullReferenceException. With a ResponseInfo whose Headers is null, Header
        /// returns null, Headers returns null and StatusCode returns 0.
        /// </summary>
        public string Header(string key)
        {

            return responseInfo.Headers?.Get(key);
        }

        public WebHeaderCollection Headers()
        {
            return responseInfo.Headers;
        }

        public HttpStatusCode StatusCode()
        {
            return responseInfo.StatusCode;
        }
    }
}
