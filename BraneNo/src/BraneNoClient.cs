namespace BraneNo
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using BraneNo.Models;
    using Newtonsoft.Json;
    using RestSharp;

    /// <summary>
    /// The BraneNo REST service client.
    /// </summary>
    public class BraneNoClient
    {
        private string username;
        private string password;
        private string basicCredential;
        private Dictionary<string, string> endpoints = new Dictionary<string, string>();
        private string apiPath = "https://api.garraren.com/2.0";

        /// <summary>
        /// Initializes a new instance of the <see cref="BraneNoClient" /> class.
        /// </summary>
        /// <param name="username">The BraneNo username.</param>
        /// <param name="password">The BraneNo password.</param>
        /// <param name="apiPath">The service's base address; null keeps the default.</param>
        public BraneNoClient(string username, string password, string apiPath = null)
        {
            this.apiPath = apiPath ?? this.apiPath;
            this.username = username;
            this.password = password;
            // The Basic credential is the Base64 of "username:password" in ASCII, built once here.
            // Every request reuses it, so changing the username or password fields later has no
            // effect on it. For example, "ab" and "cd" give "ab:cd", which encodes to "YWI6Y2Q=".
            this.basicCredential = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes($"{this.username}:{this.password}"));
            // Each template uses composite-format slots {0}, {1} and {2} that callers fill with
            // string.Format. Add throws on a duplicate key, so every key in this table must stay
            // unique.
            endpoints.Add("SUBS", this.apiPath + "/subs");
            endpoints.Add("NEWS", this.apiPath + "/sub/{0}/garraren/news");
            endpoints.Add("ALERTS", this.apiPath + "/sub/{0}/user/alerts");
            endpoints.Add("PU", this.apiPath + "/sub/{0}/app/{1}/price-updates");
            endpoints.Add("QUOTES", this.apiPath + "/sub/{0}/quotes");
            endpoints.Add("BO", this.apiPath + "/sub/{0}/back-orders");
            endpoints.Add("MARK_ALERT", this.apiPath + "/sub/{0}/user/alert/{1}/read");
            endpoints.Add("JOB", this.apiPath + "/sub/{0}/project/{1}");
            endpoints.Add("JOB_DELIVERIES", this.apiPath + "/sub/{0}/project/{1}/expected-deliveries");
            endpoints.Add("JOB_TEAM", this.apiPath + "/sub/{0}/project/{1}/participants");
            endpoints.Add("ITEM_BY_ORG_ID", this.apiPath + "/sub/{0}/item/org-id/{1}");
            endpoints.Add("MANAGED_CHANGE", this.apiPath + "/sub/{0}/price-profile/{1}/system-id/{2}/modify");
            endpoints.Add("JOB_UPDATE", this.apiPath + "/sub/{0}/partner/exec/garraren/json-project-import?body=json");
            endpoints.Add("REQUEST_UPDATE", this.apiPath + "/sub/{0}/app/{1}/full/update");
            endpoints.Add("ITEM_HISTORY", this.apiPath + "/sub/{0}/price-profile/{1}/system-id/{2}/history?type=ESTIMATED");
            endpoints.Add("IMPORT_STATUS", this.apiPath + "/sub/{0}/import/status/{1}");
            endpoints.Add("DOWNLOAD_BULLETIN", this.apiPath + "/sub/{0}/app/{1}/price-update/{2}/bulletin?type=XLS");
        }

        /// <summary>
        /// Executes a GET request.
        /// </summary>
        /// <typeparam name="T">The type of the rows.</typeparam>
        /// <param name="url">The URL.</param>
        /// <param name="parameters">The query parameters.</param>
        /// <returns>The response, with its status and headers.</returns>
        public Response<T> Get<T>(string url, Dictionary<string, string> parameters = null)
        {
            var client = new RestClient(url + ParseParams(parameters));
            var request = new RestRequest(string.Empty, Method.GET);
            request.AddHeader("Authorization", $"Basic {basicCredential}");
            var response = client.Execute(request);
            var result = JsonConvert.DeserializeObject<Response<T>>(response.Content ?? string.Empty) ?? new Response<T>();
            result.Rows = result.Rows ?? new List<T>();
            result.ApiResponse = result.ApiResponse ?? new Response { StatusCode = (int)response.StatusCode };
            var headers = new System.Net.WebHeaderCollection();
            foreach (var header in response.Headers)
            {
                headers.Add(header.Name, header.Value?.ToString());
            }

            result.AddResponseInfo(new ResponseInfo { Headers = headers, StatusCode = response.StatusCode });
            return result;
        }

        /// <summary>
        /// Executes a POST request.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="parameters">The query parameters.</param>
        /// <returns>The response, with its status, so a failed post can be told.</returns>
        public IRestResponse Post(string url, Dictionary<string, string> parameters = null)
        {
            // A new client is built per call around the full address plus the query string from
            // ParseParams, so the request resource stays empty.
            var client = new RestClient(url + ParseParams(parameters));
            var request = new RestRequest(string.Empty, Method.POST);
            // The header is attached to each request because the client object is not kept between
            // calls.
            request.AddHeader("Authorization", $"Basic {basicCredential}");
            // This blocks the calling thread until the request completes.
            return client.ExecuteAsync(request).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Executes a POST request.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="body">The body of the request.</param>
        /// <param name="parameters">The query parameters.</param>
        /// <returns>The response, with its status, so a failed post can be told.</returns>
        public IRestResponse Post(string url, string body, Dictionary<string, string> parameters = null)
        {
            var client = new RestClient(url + ParseParams(parameters));
            var request = new RestRequest(string.Empty, Method.POST);
            // The body goes out raw with content type text/plain.
            request.AddParameter("text/plain", body, ParameterType.RequestBody);
            request.AddHeader("Authorization", $"Basic {basicCredential}");
            return client.ExecuteAsync(request).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Executes a POST request.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="body">The body of the request.</param>
        /// <param name="parameters">The query parameters.</param>
        /// <returns>The response, with its status, so a failed post can be told.</returns>
        public IRestResponse PostModifyProject(string url, string body, Dictionary<string, string> parameters = null)
        {
            var client = new RestClient(url + ParseParams(parameters));
            var request = new RestRequest(string.Empty, Method.POST);
            request.AddHeader("Content-Type", "application/json");
            // The body goes out raw as JSON, matching the explicit Content-Type header above.
            request.AddParameter("application/json", body, ParameterType.RequestBody);
            request.AddHeader("Authorization", $"Basic {basicCredential}");
            return client.ExecuteAsync(request).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Executes a POST request.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="body">The body of the request.</param>
        /// <param name="parameters">The query parameters.</param>
        /// <returns>The response, with its status, so a failed post can be told.</returns>
        public IRestResponse PostPriceProfileChange(string url, string body, Dictionary<string, string> parameters = null)
        {
            var client = new RestClient(url + ParseParams(parameters));
            var request = new RestRequest(string.Empty, Method.POST);
            request.AddHeader("Authorization", $"Basic {basicCredential}");
            // Forcing multipart makes the single "values" field travel as a form part instead of a
            // URL-encoded body.
            request.AlwaysMultipartFormData = true;
            request.AddParameter("values", body);
            return client.ExecuteAsync(request).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gets the URL for the given endpoint.
        /// </summary>
        /// <param name="endpointKey">The endpoint's key, e.g. "NEWS".</param>
        /// <returns>The URL of the endpoint.</returns>
        public string Url(string endpointKey)
        {
            // Lookup is exact and case-sensitive. An unknown key throws KeyNotFoundException
            // instead of returning null.
            return endpoints[endpointKey];
        }

        /// <summary>
        /// Gets an Image type for the Image at a specified URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns>An Image type.</returns>
        public Image GetImageFromUrl(string url)
        {
            var client = new RestClient(url);
            var request = new RestRequest(string.Empty, Method.GET);
            // The whole image is read into memory first. Image.FromStream needs its stream to stay
            // open for the image's lifetime, and this MemoryStream is never disposed here. Data
            // that is not an image makes FromStream throw ArgumentException.
            return Image.FromStream(new MemoryStream(client.DownloadData(request)));
        }

        private string ParseParams(Dictionary<string, string> parameters = null)
        {
            // With null or no parameters, nothing at all is appended, not even "?".
            if (parameters == null || parameters.Count == 0)
            {
                return string.Empty;
            }

            string result = "?";

            foreach (var param in parameters)
            {
                // Keys and values are percent-encoded, and a null becomes an empty string. For
                // example, {"a":"x y","b":null} builds "?a=x%20y&b=&".
                result = result + System.Uri.EscapeDataString(param.Key ?? string.Empty) + "=" + System.Uri.EscapeDataString(param.Value ?? string.Empty) + "&";
            }

            // This drops the trailing "&", so "?a=x%20y&b=&" becomes "?a=x%20y&b=".
            return result.Substring(0, result.Length - 1);
        }
    }
}
