/*
 * Reply side data: ResponseInfo holds HTTP headers and a status code, with a shared Empty instance
 * whose headers are null and whose status is 0, and Error maps an error status and message from
 * JSON.
 */
using Newtonsoft.Json;
using System.Net;

namespace BraleVel.Models
{
    public class ResponseInfo
    {
        public static readonly ResponseInfo Empty = new ResponseInfo();

        public WebHeaderCollection Headers { get; set; }

        public HttpStatusCode StatusCode { get; set; }
    }

    public class Error
    {
        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }
}
