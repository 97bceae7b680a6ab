/*
 * Wraps calls to a remote REST API as blocking static helpers. Each call builds its URL through
 * ParseParams, opens a fresh client, sends Basic credentials and waits on the result
 * synchronously. Get, Post and Put use the shared AuthenticationToken and turn JSON replies into
 * dynamic objects or typed Response models, giving null on a non-success status. The settings,
 * upload, download and email helpers take a username and password on each call and go through
 * RestSharp, WebClient or HttpWebRequest instead. The compressed fetch logs to a file under the
 * roaming application-data folder and turns any exception into null.
 */
using BraleVel.Models;
using BraleVel.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace BraleVel.API
{
    public class ApiClient
    {
        public static string RootApiPath = string.Empty;
        /// <summary>
        /// Placed verbatim after the Basic scheme in the Get, Post and Put headers, so it must
        /// already hold the encoded credential string. Being static, it is shared by every caller
        /// and has to be set before those requests are made.
        /// </summary>
        public static string AuthenticationToken = string.Empty;

        /// <summary>
        /// Appends the query string, sends a GET with the shared token and blocks on Result. A 2xx
        /// reply is parsed as a JToken and converted with ToDynamic. Any other status gives null,
        /// and transport errors surface as an AggregateException.
        /// </summary>
        public static dynamic Get(string url, Dictionary<string, string> parameters = null)
        {
            var fullUrl = url + ParseParams(parameters);
            var responseString = string.Empty;
            dynamic responseDynamic = null;
            var httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthenticationToken);
            var response = httpClient.GetAsync(fullUrl).Result;
            if (response.IsSuccessStatusCode)
            {
                responseString = response.Content.ReadAsStringAsync().Result;
                responseDynamic = JsonConvert.DeserializeObject<JToken>(responseString).ToDynamic();
            }
            return responseDynamic;
        }

        /// <summary>
        /// Same flow as Get, but the body is deserialized straight into Response&lt;T&gt;, so the
        /// JSON must match that model's shape. A non-success status returns null.
        /// </summary>
        public static Response<T> GetWithModel<T>(string url, Dictionary<string, string> parameters = null)
        {
            var fullUrl = url + ParseParams(parameters);
            var responseString = string.Empty;
            Response<T> responseModel = null;
            var httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthenticationToken);
            var response = httpClient.GetAsync(fullUrl).Result;
            if (response.IsSuccessStatusCode)
            {
                responseString = response.Content.ReadAsStringAsync().Result;
                responseModel = JsonConvert.DeserializeObject<Response<T>>(responseString);
            }
            return responseModel;
        }


        /// <summary>
        /// Like GetWithModel, but deserializes into the ClassResponse&lt;T&gt; wrapper instead of
        /// Response&lt;T&gt;.
        /// </summary>
        public static ClassResponse<T> GetClassWithModel<T>(string url, Dictionary<string, string> parameters = null)
        {
            var fullUrl = url + ParseParams(parameters);
            var responseString = string.Empty;
            ClassResponse<T> responseModel = null;
            var httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthenticationToken);
            var response = httpClient.GetAsync(fullUrl).Result;
            if (response.IsSuccessStatusCode)
            {
                responseString = response.Content.ReadAsStringAsync().Result;
                responseModel = JsonConvert.DeserializeObject<ClassResponse<T>>(responseString);
            }
            return responseModel;
        }

        public static Response<T> GetCompressedWithModel<T>(string url, string username, string password, Dictionary<string, string> parameters = null)
        {
            // Log target for this method: the called URL and any error message are both appended
            // here.
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\GARRAREN\\PriceUpdateLog.txt";
            try
            {
                var fullUrl = url + ParseParams(parameters);

                File.AppendAllText(path, "Full API Call: " + fullUrl);

                // Uses HttpWebRequest so the reply can be GZip or Deflate decompressed
                // automatically and authenticated with the per-call username and password.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fullUrl);
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                request.Credentials = new NetworkCredential(username, password);
                // Timeout is in milliseconds, so 300000 ms is five minutes.
                request.Timeout = 300000;

                string json = string.Empty;

                // GetResponse throws a WebException for error statuses, which the catch below logs
                // and turns into null. The nested usings release the reader, the stream and the
                // response in that order.
                using (HttpWebResponse resp = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream responseStream = resp.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseStream))
                        {
                            json = reader.ReadToEnd();
                        }
                    }
                }

                return JsonConvert.DeserializeObject<Response<T>>(json);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller sees nothing but the null
                // return.
                File.AppendAllText(path, "Error in GetCompressedWithModel: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sends the body as UTF-8 JSON with the shared token and returns the reply as a dynamic
        /// object, or null on a non-success status.
        /// </summary>
        public static dynamic Post(string url, string body, Dictionary<string, string> parameters = null)
        {
            // ParseParams has already escaped the query values, so this Replace only affects a '#'
            // left in the base URL, which would otherwise start a fragment and be cut from the
            // request.
            var fullUrl = (url + ParseParams(parameters)).Replace("#", "%23");
            var content = new StringContent(body, Encoding.UTF8, "application/json");
            var httpClient = new HttpClient();
            var responseString = string.Empty;
            dynamic responseDynamic = null;
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthenticationToken);
            var response = httpClient.PostAsync(fullUrl, content).Result;
            if (response.IsSuccessStatusCode)
            {
                responseString = response.Content.ReadAsStringAsync().Result;
                responseDynamic = JsonConvert.DeserializeObject<JToken>(responseString).ToDynamic();
            }
            return responseDynamic;
        }

        /// <summary>
        /// Posts body as a single multipart form field named values. The Basic header is built from
        /// username:password encoded as ASCII Base64. The server reply is discarded, and an empty
        /// ExpandoObject is returned whatever happened.
        /// </summary>
        public static object PostSettings(string url, string body, string username, string password, Dictionary<string, string> parameters = null)
        {
            var client = new RestClient(url + ParseParams(parameters));
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            var toEncode = username + ":" + password;
            // For example, user a with password b gives "a:b", which encodes to YTpi.
            var toBase64 = Convert.ToBase64String(Encoding.ASCII.GetBytes(toEncode));
            request.AddHeader("Authorization", "Basic " + toBase64);
            request.AlwaysMultipartFormData = true;
            request.AddParameter("values", body);

            client.Execute(request);
            return new ExpandoObject();
        }

        /// <summary>
        /// Mirrors Post but issues a PUT, with the same '#' escaping and the same null on a
        /// non-success status.
        /// </summary>
        public static dynamic Put(string url, string body, Dictionary<string, string> parameters = null)
        {
            var fullUrl = (url + ParseParams(parameters)).Replace("#", "%23");
            var content = new StringContent(body, Encoding.UTF8, "application/json");
            var httpClient = new HttpClient();
            var responseString = string.Empty;
            dynamic responseDynamic = null;
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", AuthenticationToken);
            var response = httpClient.PutAsync(fullUrl, content).Result;
            if (response.IsSuccessStatusCode)
            {
                responseString = response.Content.ReadAsStringAsync().Result;
                responseDynamic = JsonConvert.DeserializeObject<JToken>(responseString).ToDynamic();
            }
            return responseDynamic;
        }

        /// <summary>
        /// Builds the same multipart request as PostSettings, with the values field and the Basic
        /// header, but keeps RestClient's default timeout. The reply is likewise ignored.
        /// </summary>
        public static object PutSettings(string url, string body, string username, string password, Dictionary<string, string> parameters = null)
        {
            var client = new RestClient(url + ParseParams(parameters));
            var request = new RestRequest(Method.POST);
            var toEncode = username + ":" + password;
            var toBase64 = Convert.ToBase64String(Encoding.ASCII.GetBytes(toEncode));
            request.AddHeader("Authorization", "Basic " + toBase64);
            request.AlwaysMultipartFormData = true;
            request.AddParameter("values", body);

            client.Execute(request);
            return new ExpandoObject();
        }

        /// <summary>
        /// WebClient.UploadFile sends the file as a multipart POST. The UTF-8 reply is read as
        /// Response&lt;PigJobResponse&gt; and the job_id of its first row is returned, so an empty
        /// or missing rows collection makes this throw rather than return null.
        /// </summary>
        public static string UploadFile(string url, string filename, string username, string password, Dictionary<string, string> parameters = null)
        {
            var fullUrl = new Uri(url + ParseParams(parameters));

            var client = new WebClient();
            client.Credentials = new NetworkCredential(username, password);
            var response = client.UploadFile(fullUrl.ToString(), filename);

            return JsonConvert.DeserializeObject<Response<PigJobResponse>>(Encoding.UTF8.GetString(response)).rows[0].job_id;
        }

        /// <summary>
        /// Same upload as UploadFile, but here the reply is a bare PigJobResponse rather than a
        /// list of rows, and it is decoded as ASCII.
        /// </summary>
        public static string UploadProjectItems(string url, string filename, string username, string password, Dictionary<string, string> parameters = null)
        {
            var fullUrl = new Uri(url + ParseParams(parameters));

            var client = new WebClient();
            client.Credentials = new NetworkCredential(username, password);
            var response = client.UploadFile(fullUrl.ToString(), filename);

            return JsonConvert.DeserializeObject<PigJobResponse>(Encoding.ASCII.GetString(response)).job_id;
        }

        /// <summary>
        /// Sends the file in the multipart field file and the profile GUID in the field profile. As
        /// in PostSettings, the reply is not inspected.
        /// </summary>
        public static object UploadFileWithFormContent(string url, string filename, string username, string password, string profileGuid, Dictionary<string, string> parameters = null)
        {
            var client = new RestClient(url + ParseParams(parameters));
            client.Timeout = -1;
            var request = new RestRequest(Method.POST);
            var toEncode = username + ":" + password;
            var toBase64 = Convert.ToBase64String(Encoding.ASCII.GetBytes(toEncode));
            request.AddHeader("Authorization", "Basic " + toBase64);
            request.AddFile("file", filename);
            request.AddParameter("profile", profileGuid);

            client.Execute(request);
            return new ExpandoObject();
        }

        public static dynamic UploadUpdateReport(string url, string filename, string username, string password, Dictionary<string, string> parameters = null)
        {
            var fullUrl = new Uri(url + ParseParams(parameters));

            var client = new WebClient();

            // These fixed name and type values are added by WebClient to the request URL alongside
            // any parameters already in it.
            client.QueryString.Add("name", "Excel Report");
            client.QueryString.Add("type", "REPORT");

            client.Credentials = new NetworkCredential(username, password);
            var response = client.UploadFile(fullUrl.ToString(), filename);

            // The reply is returned as a dynamic object without checking its shape.
            return JsonConvert.DeserializeObject<JToken>(Encoding.ASCII.GetString(response)).ToDynamic();
        }

        /// <summary>
        /// Saves the resource at savePath. A failed request raises a WebException from WebClient.
        /// </summary>
        public static void DownloadFile(string url, string savePath, string username, string password, Dictionary<string, string> parameters = null)
        {
            var fullUrl = new Uri(url + ParseParams(parameters));

            var client = new WebClient();
            client.Credentials = new NetworkCredential(username, password);
            client.DownloadFile(fullUrl, savePath);
        }

        /// <summary>
        /// Posts the to, cc, subject and email_body fields as form-url-encoded data with per-call
        /// Basic credentials. The reply body is parsed as Response&lt;Email&gt; whatever the status
        /// code.
        /// </summary>
        public static Response<Email> SendEmail(string url, Email email, string username, string password, Dictionary<string, string> parameters = null)
        {
            var fullUrl = new Uri(url + ParseParams(parameters));
            var request = new FormUrlEncodedContent(new[]
            {
                new KeyValuePair<string, string>("to", email.to),
                new KeyValuePair<string, string>("cc", email.cc),
                new KeyValuePair<string, string>("subject", email.subject),
                new KeyValuePair<string, string>("email_body", email.email_body),
            });

            var httpClient = new HttpClient();
            var authenticationBytes = Encoding.ASCII.GetBytes(username + ":" + password);
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(authenticationBytes));

            var res = httpClient.PostAsync(fullUrl.ToString(), request).Result;

            var responseString = res.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<Response<Email>>(responseString);
        }

        /// <summary>
        /// Builds a query string in which each key and value is escaped by Uri.EscapeDataString, so
        /// {a=1, b=x y} gives ?a=1&amp;b=x%20y. Null or empty input returns an empty string and
        /// leaves the URL unchanged, while a null value makes EscapeDataString throw.
        /// </summary>
        private static string ParseParams(Dictionary<string, string> parameters = null)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return string.Empty;
            }
            var query = "?";
            foreach (var param in parameters)
            {
                query += Uri.EscapeDataString(param.Key) + "=" + Uri.EscapeDataString(param.Value) + "&";
            }
            // Drops the trailing '&' added after the last pair.
            return query.Substring(0, query.Length - 1);
        }
    }
}
