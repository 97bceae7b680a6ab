// Stand-in for the GARRAREN web service (it cannot be had here): HttpListener server on 127.0.0.1, routing each call of the add-in to the Store.
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarrarenApi;

public class Server
{
    HttpListener listener;
    public Store Store { get; }
    public int Port { get; private set; }
    public string BaseAddress => $"http://127.0.0.1:{Port}";

    public Server(string seedPath = null) =>
        Store = new Store(seedPath ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));

    public static int Main(string[] args)
    {
        if (args.Length < 1 || !int.TryParse(args[0], out var port)) { Console.Error.WriteLine("usage: mono GarrarenApi.exe PORT [seed.json]"); return 2; }
        var server = new Server(args.Length > 1 ? args[1] : null);
        server.Start(port);
        Console.WriteLine("GARRAREN stand-in listening on " + server.BaseAddress);
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }

    /// <summary>Starts listening; port 0 picks a free port (see Port / BaseAddress).</summary>
    public void Start(int port = 0)
    {
        if (port == 0) { var probe = new TcpListener(IPAddress.Loopback, 0); probe.Start(); port = ((IPEndPoint)probe.LocalEndpoint).Port; probe.Stop(); }
        Port = port;
        listener = new HttpListener();
        listener.Prefixes.Add(BaseAddress + "/");
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { break; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }) { IsBackground = true }.Start();
    }

    public void Stop() { try { listener?.Stop(); listener?.Close(); } catch { } }

    // ---------------------------------------------------------------- request handling

    class Call
    {
        public HttpListenerContext Ctx;
        public string Method, Path, RawQuery;
        public Dictionary<string, string> Query = new();
        public byte[] Body;
        public JObject User, Sub;
        public string Org => (string)Sub["org"];
        public string Token => (string)Sub["braneno_token"];
        public Match M;
        public string this[string group] => Uri.UnescapeDataString(M.Groups[group].Value);
        public string Q(string k) => Query.TryGetValue(k, out var v) ? v : null;
    }

    delegate void Route(Call c);
    List<(string Method, Regex Pattern, Route Run)> routes;

    void Handle(HttpListenerContext ctx)
    {
        var c = new Call { Ctx = ctx, Method = ctx.Request.HttpMethod };
        try
        {
            using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); c.Body = ms.ToArray(); }
            var raw = ctx.Request.RawUrl;
            var q = raw.IndexOf('?');
            c.Path = q < 0 ? raw : raw.Substring(0, q);
            c.RawQuery = q < 0 ? "" : raw.Substring(q + 1);
            ParseQuery(c);

            if (c.Method == "GET" && c.Path.StartsWith("/images/")) { Bytes(c, 200, Store.Png(c.Path), "image/png"); return; }
            if (c.Method == "GET" && c.Path.StartsWith("/files/"))
            {
                var f = Store.File(c.Path.Substring(7));
                if (f == null) Envelope(c, 404, new JArray(), "no such file"); else Bytes(c, 200, f.Value.Bytes, f.Value.Mime, f.Value.Name);
                return;
            }

            c.User = Authenticate(ctx.Request.Headers["Authorization"]);
            if (c.User == null)
            {
                ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"GARRAREN\"");
                Envelope(c, 401, new JArray(), "Unauthorized");
                return;
            }

            var tm = Regex.Match(c.Path, "^/sub/([^/]+)/");
            if (tm.Success)
            {
                c.Sub = Store.Subscription(Uri.UnescapeDataString(tm.Groups[1].Value));
                if (c.Sub == null) { Envelope(c, 404, new JArray(), "unknown subscription token"); return; }
                if (!c.Sub["users"].Any(g => (string)g == (string)c.User["garraren_user_guid"])) { Envelope(c, 403, new JArray(), "not a member of this subscription"); return; }
            }

            routes ??= Routes();
            foreach (var r in routes)
            {
                if (r.Method != c.Method) continue;
                c.M = r.Pattern.Match(c.Path);
                if (c.M.Success) { r.Run(c); return; }
            }
            Envelope(c, 404, new JArray(), "no such endpoint: " + c.Method + " " + c.Path);
        }
        catch (Exception ex)
        {
            try { Envelope(c, 500, new JArray(), ex.Message); } catch { }
        }
    }

    static Regex P(string pattern) => new("^" + Regex.Replace(pattern, @"\{(\w+)\}", "(?<$1>[^/]+)") + "$");

    List<(string, Regex, Route)> Routes() => new()
    {
        ("GET", P("/subs"), c => Envelope(c, 200, Store.Subs(c.User))),

        // settings per organisation: GET answers 404 while none is stored; both POSTs store the values field
        ("GET", P("/sub/{t}/org/{org}/addin-settings"), c =>
        {
            var s = Store.GetSettings(c["org"]);
            if (s == null) Envelope(c, 404, new JArray(), "no settings stored"); else Envelope(c, 200, new JArray(s));
        }),
        ("POST", P("/sub/{t}/addin-settings"), c => SaveSettings(c, null)),
        ("POST", P("/sub/{t}/org/{org}/addin-settings"), c => SaveSettings(c, c["org"])),

        ("GET", P("/sub/{t}/users"), c => Envelope(c, 200, Store.Users(c.Org))),

        // price profiles
        ("GET", P("/sub/{t}/price-profiles"), c => Envelope(c, 200, Store.Profiles(c.Org))),
        ("GET", P("/sub/{t}/price-profile/create"), c =>
        {
            var name = (string)JObject.Parse(c.Q("values") ?? "{}")["name"];
            if (string.IsNullOrEmpty(name)) Envelope(c, 400, new JArray(), "values.name is required");
            else Envelope(c, 200, new JArray(Store.CreateProfile(c.Org, name)));
        }),
        ("GET", P("/sub/{t}/price-profile/{p}/clone/{dest}"), c => Envelope(c, 200, new JArray(Store.CloneProfile(c.Org, c["p"], c["dest"])))),
        ("GET", P("/sub/{t}/price-profile/{p}/items"), c => Envelope(c, 200, Store.ManagedBy(c.Org, c["p"], c.Q("managed-by"), c.Q("type")))),
        ("GET", P("/sub/{t}/price-profile/{p}/system-id/{id}/history"), c => Envelope(c, 200, Store.ItemHistory(c.Org, c["p"], c["id"], c.Q("type")))),
        ("POST", P("/sub/{t}/price-profile-items/import"), c =>
        {
            var parts = Multipart(c);
            Store.ImportProfileItems(c.Org, Text(parts, "profile"), parts["file"].Data, c.User);
            Envelope(c, 200, new JArray(PigJob()));
        }),

        // projects and their items
        ("POST", P("/sub/{t}/projects"), c => Envelope(c, 200, new JArray(Store.CreateProject(c.Org, Encoding.UTF8.GetString(c.Body))))),
        ("GET", P("/sub/{t}/project/{g}"), c => Envelope(c, 200, Store.GetProject(c.Org, c["g"]))),
        ("GET", P("/sub/{t}/project/{g}/items"), c =>
        {
            var rows = Store.ProjectItems(c.Org, c["g"]);
            if (rows == null) Envelope(c, 404, new JArray(), "no such project"); else Envelope(c, 200, rows);
        }),
        ("POST", P("/sub/{t}/org/{org}/project/{g}/items/import/{user}"), c =>
        {
            if (!Store.ImportJobItems(c["org"], c["g"], c["user"], Multipart(c)["file"].Data)) Envelope(c, 404, new JArray(), "no such project");
            else Envelope(c, 200, new JArray(PigJob()));
        }),
        ("POST", P("/sub/{t}/project-items/delete"), c => { Store.DeleteJobItems(c.Org, Multipart(c)["file"].Data); Envelope(c, 200, new JArray(PigJob())); }),
        ("GET", P("/sub/{t}/project/{g}/facets"), c => Envelope(c, 200, Store.Facets(c.Org, c["g"]))),
        ("GET", P("/sub/{t}/project/{g}/rfqs"), c => Envelope(c, 200, Store.Rfqs(c.Org, c["g"]))),
        ("GET", P("/sub/{t}/project/{g}/expected-deliveries"), c => Envelope(c, 200, Store.Deliveries(c.Org, c["g"]))),
        ("GET", P("/sub/{t}/project/{g}/participants"), c => Envelope(c, 200, Store.Team(c.Org, c["g"]))),

        // lists of the organisation
        ("GET", P("/sub/{t}/cost-codes/material"), c => Envelope(c, 200, Store.List("material_cost_codes", c.Org))),
        ("GET", P("/sub/{t}/vendors"), c => Envelope(c, 200, Store.List("vendors", c.Org))),
        ("GET", P("/sub/{t}/vendor/{v}"), c => { var v = Store.Vendor(c.Org, c["v"]); Envelope(c, 200, v == null ? new JArray() : new JArray(v)); }),
        ("GET", P("/sub/{t}/delivery-addresses"), c => Envelope(c, 200, Store.List("delivery_addresses", c.Org))),
        ("GET", P("/sub/{t}/garraren/news"), c => Envelope(c, 200, Store.News())),
        ("GET", P("/sub/{t}/user/alerts"), c => Envelope(c, 200, Store.Alerts(c.Org))),
        ("GET", P("/sub/{t}/back-orders"), c => Envelope(c, 200, Store.BackOrders(c.Org, c.Q("delivery"), c.Q("project")))),
        ("GET", P("/sub/{t}/quotes"), c => Envelope(c, 200, Store.Quotes(c.Org, c.Token, c.Q("project"), BaseAddress))),
        ("GET", P("/sub/{t}/quote/{g}/document/{fmt}"), c => Document(c, "quote", null)),
        ("GET", P("/sub/{t}/quote/{g}"), c => { var q = Store.QuoteDetails(c.Org, c["g"]); if (q == null) Envelope(c, 404, new JArray(), "no such quote"); else Envelope(c, 200, q); }),

        // RFQs
        ("POST", P("/sub/{t}/rfq"), c => Envelope(c, 200, new JArray(Store.CreateRfq(c.Org, c.Token, c.User, Encoding.UTF8.GetString(c.Body), c.Q("auto_submit") == "1", BaseAddress)))),
        ("GET", P("/sub/{t}/rfqs"), c => Envelope(c, 200, Store.Rfqs(c.Org, null))),
        ("GET", P("/sub/{t}/rfq/{g}/vendor/{v}/document/{fmt}"), c => Document(c, "rfq", c["v"])),

        // price updates
        ("GET", P("/sub/{t}/app/{a}/price-updates"), c => Envelope(c, 200, Store.PriceUpdates(c["a"], c.Q("status")))),
        ("GET", P("/sub/{t}/app/{a}/price-update/{u}/file"), c =>
        {
            var zip = Store.PriceUpdateZip(c["a"], c["u"], BaseAddress);
            if (zip == null) Envelope(c, 404, new JArray(), "no such update"); else Bytes(c, 200, zip, "application/zip", c["u"] + ".zip");
        }),
        ("GET", P("/sub/{t}/app/{a}/price-update/{u}/bulletin"), c =>
        {
            var xls = Store.Bulletin(c["a"], c["u"]);
            if (xls == null) Envelope(c, 404, new JArray(), "no such update"); else Bytes(c, 200, xls, "application/vnd.ms-excel", c["u"] + "-bulletin.xls");
        }),
        ("GET", P("/sub/{t}/app/{a}/price-update/{u}/applied"), c =>
        {
            var guid = Store.MarkApplied(c.Org, c["a"], c["u"], c.Q("values") ?? "{}", c.User);
            if (guid == null) Envelope(c, 404, new JArray(), "no such update");
            else Envelope(c, 200, new JArray(new JObject { ["garraren_consumption_guid"] = guid }));
        }),
        ("GET", P("/sub/{t}/app/{a}/full/update"), c =>
        {
            var mail = Store.SendMail(c.Org, (string)c.User["email"], "", "Full update file requested", $"A full update file for application {c["a"]} was requested by {c.User["first_name"]} {c.User["last_name"]}.");
            Envelope(c, 200, new JArray(mail));
        }),
        ("POST", P("/sub/{t}/consumption/{cg}/report"), c =>
        {
            var file = Multipart(c)["file"];
            var id = Store.AddReport(c["cg"], c.Q("name"), c.Q("type"), file.FileName ?? "report", file.Data, BaseAddress);
            if (id == null) Envelope(c, 404, new JArray(), "no such consumption");
            else Envelope(c, 200, new JArray(new JObject { ["id"] = id, ["domain"] = BaseAddress }));
        }),
        ("GET", P("/sub/{t}/report/{id}"), c =>
        {
            var f = Store.File(c["id"]);
            if (f == null) Envelope(c, 404, new JArray(), "no such report");
            else Envelope(c, 200, new JArray(new JObject { ["id"] = c["id"], ["name"] = f.Value.Name, ["url"] = $"{BaseAddress}/files/{c["id"]}" }));
        }),

        ("POST", P("/sub/{t}/email"), c =>
        {
            var form = Form(Encoding.UTF8.GetString(c.Body));
            string F(string k) => form.TryGetValue(k, out var v) ? v : "";
            var m = Store.SendMail(c.Org, F("to"), F("cc"), F("subject"), F("email_body"));
            Envelope(c, 200, new JArray(new JObject { ["to"] = m["to"], ["cc"] = m["cc"], ["subject"] = m["subject"], ["email_body"] = m["email_body"] }));
        }),

        // catalog upload: addressed by catalog reference, identified by the credentials only
        ("POST", P("/catalog/{ref}/import"), c =>
        {
            if (!Store.ImportCatalog(c["ref"], Multipart(c)["file"].Data)) Envelope(c, 404, new JArray(), "unknown catalog reference");
            else Envelope(c, 200, new JArray(PigJob()));
        }),
    };

    // ---------------------------------------------------------------- route helpers

    void SaveSettings(Call c, string org)
    {
        var values = Text(Multipart(c), "values");
        org ??= (string)JObject.Parse(values)["app_ref"] ?? c.Org;
        if (org != c.Org) { Envelope(c, 403, new JArray(), "settings of another organisation"); return; }
        Store.SaveSettings(org, values);
        Envelope(c, 200, new JArray(Store.GetSettings(org)));
    }

    void Document(Call c, string kind, string vendor)
    {
        var (bytes, mime) = Store.Document(c.Org, kind, c["g"], vendor, c["fmt"]);
        if (bytes == null) Envelope(c, 404, new JArray(), "no such document");
        else Bytes(c, 200, bytes, mime, $"{kind}-{c["g"]}.{(c["fmt"] == "pdf" ? "pdf" : "xls")}");
    }

    static JObject PigJob() => new() { ["job_id"] = Guid.NewGuid().ToString(), ["file_count"] = "1" };

    JObject Authenticate(string header)
    {
        if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase)) return null;
        try
        {
            var text = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            var i = text.IndexOf(':');
            return i < 0 ? null : Store.CheckUser(text.Substring(0, i), text.Substring(i + 1));
        }
        catch (FormatException) { return null; }
    }

    /// <summary>
    /// ApiClient leaves &amp; = + # unescaped inside values, so "values" (JSON, always its only parameter) takes the rest of
    /// the raw query; other pairs split on &amp; and are %-decoded with + kept literal.
    /// </summary>
    static void ParseQuery(Call c)
    {
        foreach (var pair in c.RawQuery.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var i = pair.IndexOf('=');
            var k = Uri.UnescapeDataString(i < 0 ? pair : pair.Substring(0, i));
            c.Query[k] = i < 0 ? "" : Uri.UnescapeDataString(pair.Substring(i + 1));
        }
    }

    static Dictionary<string, string> Form(string body) =>
        body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2))
            .ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");

    static string Text(Dictionary<string, (string FileName, byte[] Data)> parts, string name) =>
        parts.TryGetValue(name, out var p) ? Encoding.UTF8.GetString(p.Data) : null;

    /// <summary>multipart/form-data parts by name (WebClient.UploadFile sends "file"; RestSharp "file"/"profile" or "values").</summary>
    static Dictionary<string, (string FileName, byte[] Data)> Multipart(Call c)
    {
        var result = new Dictionary<string, (string, byte[])>();
        var ct = c.Ctx.Request.ContentType ?? "";
        var bm = Regex.Match(ct, "boundary=\"?([^\";]+)\"?");
        if (!bm.Success) return result;
        var delim = Encoding.ASCII.GetBytes("--" + bm.Groups[1].Value);
        var body = c.Body;
        var pos = IndexOf(body, delim, 0);
        while (pos >= 0)
        {
            var start = pos + delim.Length;
            if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;
            start += 2; // CRLF after the delimiter
            var next = IndexOf(body, delim, start);
            if (next < 0) break;
            var headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
            if (headEnd < 0 || headEnd > next) break;
            var head = Encoding.UTF8.GetString(body, start, headEnd - start);
            var dataStart = headEnd + 4;
            var dataLen = Math.Max(0, next - 2 - dataStart); // CRLF before the next delimiter
            var name = Regex.Match(head, "name=\"([^\"]*)\"").Groups[1].Value;
            var fn = Regex.Match(head, "filename=\"([^\"]*)\"");
            var data = new byte[dataLen];
            Array.Copy(body, dataStart, data, 0, dataLen);
            result[name] = (fn.Success ? fn.Groups[1].Value : null, data);
            pos = next;
        }
        return result;
    }

    static int IndexOf(byte[] hay, byte[] needle, int from)
    {
        for (int i = from; i <= hay.Length - needle.Length; i++)
        {
            int j = 0;
            while (j < needle.Length && hay[i + j] == needle[j]) j++;
            if (j == needle.Length) return i;
        }
        return -1;
    }

    // ---------------------------------------------------------------- responses

    /// <summary>The GARRAREN envelope {response, rows}; rows is a list, or one object for ClassResponse calls.</summary>
    void Envelope(Call c, int status, JToken rows, string message = "OK")
    {
        if (rows is JArray arr && int.TryParse(c.Q("limit"), out var limit) && arr.Count > limit) rows = new JArray(arr.Take(limit));
        Absolutize(rows);
        var count = rows is JArray a ? a.Count : 1;
        var json = new JObject
        {
            ["response"] = new JObject
            {
                ["format"] = "json", ["message"] = message, ["method"] = c.Method, ["record_count"] = count, ["start_time"] = 0.0,
                ["status_code"] = status, ["total_count"] = count, ["total_time"] = 0.0, ["uri"] = c.Path,
            },
            ["rows"] = rows,
        };
        if (status >= 400) json["error"] = new JObject { ["status"] = status, ["message"] = message };
        var bytes = Encoding.UTF8.GetBytes(json.ToString(Formatting.None));
        // format=json_zip: the add-in undoes Content-Encoding and parses JSON, so the zip is a gzip encoding.
        var gzip = c.Q("format") == "json_zip" && (c.Ctx.Request.Headers["Accept-Encoding"] ?? "").Contains("gzip");
        if (gzip)
        {
            using var ms = new MemoryStream();
            using (var gz = new GZipStream(ms, CompressionMode.Compress)) gz.Write(bytes, 0, bytes.Length);
            bytes = ms.ToArray();
            c.Ctx.Response.AddHeader("Content-Encoding", "gzip");
        }
        Bytes(c, status, bytes, "application/json; charset=utf-8");
    }

    /// <summary>Logos in the seed are paths of this server; answer them as absolute addresses.</summary>
    void Absolutize(JToken t)
    {
        if (t is not JContainer box) return;
        foreach (var p in box.DescendantsAndSelf().OfType<JProperty>().ToList())
            if (p.Name == "logo" && p.Value.Type == JTokenType.String && ((string)p.Value).StartsWith("/")) p.Value = BaseAddress + (string)p.Value;
    }

    static void Bytes(Call c, int status, byte[] bytes, string mime, string fileName = null)
    {
        var r = c.Ctx.Response;
        r.StatusCode = status;
        r.ContentType = mime;
        if (fileName != null) r.AddHeader("Content-Disposition", $"attachment; filename=\"{fileName}\"");
        r.ContentLength64 = bytes.Length;
        r.OutputStream.Write(bytes, 0, bytes.Length);
        r.OutputStream.Close();
    }
}
