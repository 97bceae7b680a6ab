namespace BraneNo.Models
{
    using System.Net;

    /// <summary>
    /// The Response info.
    /// </summary>
    public class ResponseInfo
    {
        /// <summary>
        /// Gets empty HTTP response info.
        /// </summary>
        public static readonly ResponseInfo Empty = new ResponseInfo();

        /// <summary>
        /// Gets or sets the headers.
        /// </summary>
        public WebHeaderCollection Headers { get; set; }

        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
    }
}
