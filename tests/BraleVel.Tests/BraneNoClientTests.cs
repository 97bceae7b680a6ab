/*
 * Checks BraneNoClient against a local HttpListener. The listener answers a single request with a
 * fixed status and JSON body, and records the path, query and Authorization header it received.
 * The GET tests read rows and the nested response status back from that body. The POST test reads
 * only the HTTP status. The last test deserializes a faceted-search payload with no network call.
 */
using System.Net;
using System.Text;
using BraneNo;
using BraneNo.Models;
using Xunit;

namespace BraleVel.Tests;

public class BraneNoClientTests
{
    [Fact]
    public void GetReadsRowsStatusAndSendsQueryAndCredentials()
    {
        using var server = new OneShotServer(HttpStatusCode.OK,
            "{\"response\":{\"status_code\":200,\"record_count\":2},\"rows\":[{\"garraren_org_id\":\"o1\",\"name\":\"Acme\"},{\"garraren_org_id\":\"o2\",\"name\":\"Bolt & Co\"}]}");
        // The listener's prefix, without its trailing slash, is the client's base address.
        // Url("QUOTES") formatted with "tok" must then resolve to /sub/tok/quotes under it, as the
        // path check below requires.
        var client = new BraneNoClient("ab", "cd", server.Prefix.TrimEnd('/'));

        // The query value holds a space and an ampersand. The server reads it back intact, which
        // shows the client escapes it so it arrives as one parameter instead of splitting at the
        // ampersand.
        var result = client.Get<Organization>(string.Format(client.Url("QUOTES"), "tok"), new Dictionary<string, string> { { "org", "a b&c" } });

        Assert.Equal(new[] { "Acme", "Bolt & Co" }, result.Rows.Select(r => r.Name));
        Assert.Equal(200, result.ApiResponse.StatusCode);
        Assert.Equal(HttpStatusCode.OK, result.StatusCode());
        Assert.Equal("/sub/tok/quotes", server.Path);
        Assert.Equal("a b&c", server.Query["org"]);
        // The expected header uses the Basic scheme, so the two strings given to the constructor
        // are sent as credentials with the request.
        Assert.Equal("Basic YWI6Y2Q=", server.Authorization);
    }

    [Fact]
    public void GetOnAnErrorKeepsTheStatusAndGivesNoRows()
    {
        using var server = new OneShotServer(HttpStatusCode.NotFound, "{\"response\":{\"status_code\":404}}");
        var client = new BraneNoClient("ab", "cd", server.Prefix.TrimEnd('/'));

        // On a 404 the body still parses. Rows comes back empty rather than null, and both the
        // body's status_code and the HTTP status are kept.
        var result = client.Get<News>(server.Prefix + "x");

        Assert.Empty(result.Rows);
        Assert.Equal(404, result.ApiResponse.StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, result.StatusCode());
    }

    [Fact]
    public void PostGivesTheAnswerSoARefusedPostCanBeTold()
    {
        using var server = new OneShotServer(HttpStatusCode.BadRequest, "{\"response\":{\"status_code\":400}}");
        var client = new BraneNoClient("ab", "cd", server.Prefix.TrimEnd('/'));

        // Post hands back the response itself, so a 400 reaches the caller as a status code and
        // the call does not throw.
        Assert.Equal(HttpStatusCode.BadRequest, client.Post(server.Prefix + "x", "{}").StatusCode);
    }

    [Fact]
    public void AFacetedSearchPayloadReadsItsBidGroupOfNamedListsLikeTheOtherGroups()
    {
        var data = Newtonsoft.Json.JsonConvert.DeserializeObject<FacetedSearch.FacetedSearchData>(
            "{\"bid\":{\"Floor\":[\"L1\",\"L2\"],\"Item Type\":[\"Pipe\"]},\"design\":{\"System\":[\"DCW\"]}}");

        // The "Item Type" key, which has a space in it, lands in ItemType. The bid group reads its
        // named lists the same way the design group does.
        Assert.Equal(("L1,L2", "Pipe", "DCW"), (string.Join(",", data.bid.Floor), data.bid.ItemType.Single(), data.design.System.Single()));
    }

    /// <summary>A loopback listener that answers one request with a fixed body and records it.</summary>
    private sealed class OneShotServer : IDisposable
    {
        private readonly HttpListener listener = new();
        public string Prefix { get; }
        public string Path { get; private set; }
        public System.Collections.Specialized.NameValueCollection Query { get; private set; }
        public string Authorization { get; private set; }

        public OneShotServer(HttpStatusCode status, string body)
        {
            // Binding a TcpListener to port 0 lets the operating system pick a free port. It is
            // stopped at once so HttpListener can take that port for its prefix.
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Prefix = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Prefix);
            listener.Start();
            // GetContext blocks, so the single request is served on a pool thread. Path, Query and
            // Authorization are set there before the response is closed, so the tests read them
            // only after the client call has returned.
            Task.Run(() =>
            {
                var ctx = listener.GetContext();
                Path = ctx.Request.Url.AbsolutePath;
                Query = ctx.Request.QueryString;
                Authorization = ctx.Request.Headers["Authorization"];
                var bytes = Encoding.UTF8.GetBytes(body);
                ctx.Response.StatusCode = (int)status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            });
        }

        /// <summary>
        /// Closing the listener releases its port when the using block in each test ends.
        /// </summary>
        public void Dispose() => listener.Close();
    }
}
