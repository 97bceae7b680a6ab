// Stand-in for the GARRAREN web service (it cannot be had here): the in-memory store, seeded from seed.json; every write changes later reads.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarrarenApi;

public class Store
{
    readonly object gate = new();
    readonly JObject seed;
    readonly HashSet<string> paid = new();                        // tokens marked paid by a test's in-process call only
    readonly Dictionary<string, JObject> settings = new();        // org id -> GarrarenSettings JSON
    readonly List<JObject> projects = new();
    readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> catalogs = new(); // catalog_ref -> System ID -> CSV row
    readonly List<JObject> rfqs = new();
    readonly Dictionary<string, JObject> consumptions = new();    // consumption guid -> download entry
    readonly Dictionary<string, (byte[] Bytes, string Name, string Mime)> files = new();
    public List<JObject> Outbox { get; } = new();                 // e-mails "sent" by SendEmail and REQUEST_UPDATE

    public Store(string seedPath)
    {
        seed = JObject.Parse(System.IO.File.ReadAllText(seedPath));
        foreach (JObject s in A("addin_settings")) settings[S(s["app_ref"])] = s;   // the organisations' add-in settings; saves store over them
    }

    JArray A(string name) => (JArray)(seed[name] ??= new JArray());
    static string S(JToken t) => t?.Type == JTokenType.Null ? null : (string)t;
    static string Id() => Guid.NewGuid().ToString();
    static string Now() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
    IEnumerable<JObject> OfOrg(string name, string org) => A(name).Cast<JObject>().Where(x => S(x["org"]) == org);
    static JObject Out(JObject x) { var c = (JObject)x.DeepClone(); c.Remove("org"); return c; }   // rows leave without their owner field

    /// <summary>Test-only: marks the subscription of an organisation id or braneno token as paid (end date a year on).</summary>
    public void MarkPaid(string orgOrToken)
    {
        lock (gate)
            foreach (JObject s in A("subscriptions"))
                if (S(s["braneno_token"]) == orgOrToken || S(s["org"]) == orgOrToken) paid.Add(S(s["braneno_token"]));
    }

    // ---------- identities ----------
    public JObject CheckUser(string userName, string password)
    {
        lock (gate) return A("users").Cast<JObject>().FirstOrDefault(u => S(u["user_name"]) == userName && S(u["password"]) == password);
    }
    public JObject Subscription(string token) { lock (gate) return A("subscriptions").Cast<JObject>().FirstOrDefault(s => S(s["braneno_token"]) == token); }
    JObject Org(string id) => A("organizations").Cast<JObject>().FirstOrDefault(o => S(o["garraren_org_id"]) == id);
    JObject UserByGuid(string g) => A("users").Cast<JObject>().FirstOrDefault(u => S(u["garraren_user_guid"]) == g);
    static string FullName(JObject u) => u == null ? "" : $"{u["first_name"]} {u["last_name"]}";
    JObject OrgRow(string id) { var o = Org(id); return new JObject { ["garraren_org_id"] = id, ["name"] = o?["name"], ["logo"] = o?["logo"] }; }

    public JArray Subs(JObject user)
    {
        lock (gate)
        {
            var rows = new JArray();
            foreach (JObject s in A("subscriptions").Cast<JObject>().Where(s => s["users"].Any(g => S(g) == S(user["garraren_user_guid"]))))
            {
                var token = S(s["braneno_token"]);
                // Billing: unpaid unless MarkPaid was called in-process; no seed value can change this.
                var end = paid.Contains(token) ? DateTime.Today.AddYears(1) : DateTime.Today.AddDays(-1);
                rows.Add(new JObject
                {
                    ["braneno_token"] = token,
                    ["user"] = new JObject { ["garraren_user_guid"] = user["garraren_user_guid"], ["first_name"] = user["first_name"], ["last_name"] = user["last_name"], ["email"] = user["email"] },
                    ["org"] = OrgRow(S(s["org"])),
                    ["subscription"] = new JObject
                    {
                        ["start_date"] = s["start_date"], ["end_date"] = end.ToString("yyyy-MM-dd"),
                        ["catalog_ref"] = s["catalog_ref"], ["apps"] = s["apps"].DeepClone(),
                    },
                });
            }
            return rows;
        }
    }

    public JArray Users(string org)
    {
        lock (gate)
        {
            var guids = A("subscriptions").Cast<JObject>().Where(s => S(s["org"]) == org).SelectMany(s => s["users"].Select(S)).ToHashSet();
            return new JArray(A("users").Cast<JObject>().Where(u => guids.Contains(S(u["garraren_user_guid"]))).Select(u => new JObject
            {
                ["id"] = u["garraren_user_guid"], ["name"] = FullName(u), ["last_first"] = $"{u["last_name"]}, {u["first_name"]}",
                ["email"] = u["email"], ["garraren_role"] = u["garraren_role"],
                ["permissions"] = new JArray(u["permissions"].Select(k => new JObject { ["key"] = k })),
            }));
        }
    }

    // ---------- settings ----------
    public JObject GetSettings(string org) { lock (gate) return settings.TryGetValue(org, out var s) ? (JObject)s.DeepClone() : null; }
    public void SaveSettings(string org, string valuesJson) { lock (gate) settings[org] = JObject.Parse(valuesJson); }

    // ---------- price profiles ----------
    JObject Profile(string org, string guidOrName) =>
        OfOrg("profiles", org).FirstOrDefault(p => S(p["garraren_guid"]) == guidOrName) ?? OfOrg("profiles", org).FirstOrDefault(p => S(p["name"]) == guidOrName);
    static JObject Prices(JObject p) => (JObject)(p["prices"] ??= new JObject());     // System Id -> latest CSV row
    static JObject History(JObject p) => (JObject)(p["history"] ??= new JObject());   // System Id -> [history rows]

    JObject ProfileRow(JObject p)
    {
        var prices = Prices(p).Properties().Select(x => x.Value).ToList();
        var attrs = new JArray();
        if (p["last_sync"] != null) attrs.Add(new JObject { ["name"] = "LastSyncDate", ["value"] = p["last_sync"] });
        return new JObject
        {
            ["garraren_guid"] = p["garraren_guid"], ["name"] = p["name"], ["items"] = prices.Count, ["attributes"] = attrs,
            ["status_counts"] = new JObject
            {
                ["active"] = prices.Count(x => S(x["Status"]) == "A"), ["poa"] = prices.Count(x => S(x["Status"]) == "P"),
                ["discontinued"] = prices.Count(x => S(x["Status"]) == "D"),
            },
        };
    }

    public JArray Profiles(string org) { lock (gate) return new JArray(OfOrg("profiles", org).Select(ProfileRow)); }

    public JObject CreateProfile(string org, string name)
    {
        lock (gate)
        {
            var p = Profile(org, name);
            if (p == null) A("profiles").Add(p = new JObject { ["org"] = org, ["garraren_guid"] = Id(), ["name"] = name });
            return ProfileRow(p);
        }
    }

    public JObject CloneProfile(string org, string source, string destination)
    {
        lock (gate)
        {
            var src = Profile(org, source) ?? throw new KeyNotFoundException("profile " + source);
            var dst = Profile(org, destination);
            if (dst == null) A("profiles").Add(dst = new JObject { ["org"] = org, ["garraren_guid"] = Id(), ["name"] = destination });
            foreach (var kv in Prices(src).Properties())
            {
                Prices(dst)[kv.Name] = kv.Value.DeepClone();
                var h = (JArray)(History(dst)[kv.Name] ??= new JArray());
                var last = ((JArray)History(src)[kv.Name])?.Last?.DeepClone() as JObject ?? new JObject();
                last["garraren_guid"] = Id(); last["updated"] = Now(); last["action"] = "CLONE"; last["source_name"] = src["name"];
                h.Add(last);
            }
            dst["last_sync"] = Now();
            return ProfileRow(dst);
        }
    }

    /// <summary>PriceProfileExport CSV (zipped): upserts the profile's prices and appends their history.</summary>
    public void ImportProfileItems(string org, string profile, byte[] zip, JObject user)
    {
        var rows = ReadZippedCsv(zip);
        lock (gate)
        {
            var p = Profile(org, profile) ?? throw new KeyNotFoundException("profile " + profile);
            foreach (var r in rows)
            {
                var id = r.Get("System Id");
                if (string.IsNullOrEmpty(id)) continue;
                Prices(p)[id] = JObject.FromObject(r);
                ((JArray)(History(p)[id] ??= new JArray())).Add(new JObject
                {
                    ["garraren_guid"] = Id(), ["updated"] = Now(), ["type"] = r.Get("Price Type"), ["status"] = r.Get("Status"),
                    ["value"] = Num(r.Get("Price")), ["price_uom"] = r.Get("UOM"), ["user"] = FullName(user), ["managed_by"] = r.Get("Managed By"),
                    ["action"] = r.Get("Action Type"), ["source"] = r.Get("Price Source"), ["source_name"] = r.Get("Source Name"),
                    ["source_ref"] = r.Get("Source Number"), ["effective"] = r.Get("Effective Date"), ["expiration"] = r.Get("Expiration Date"),
                });
            }
            p["last_sync"] = Now();
        }
    }

    /// <summary>ITEM_HISTORY rows (dates as ISO text or null, as ItemUpdateHistory reads them).</summary>
    public JArray ItemHistory(string org, string profile, string systemId, string type)
    {
        lock (gate)
        {
            var p = Profile(org, profile);
            var h = p == null ? null : (JArray)History(p)[systemId];
            return new JArray((h ?? new JArray()).Cast<JObject>()
                .Where(x => string.IsNullOrEmpty(type) || string.Equals(S(x["type"]), type, StringComparison.OrdinalIgnoreCase))
                .Select(x => { var c = (JObject)x.DeepClone(); c["effective"] = IsoOrNull(S(x["effective"])); c["expiration"] = IsoOrNull(S(x["expiration"])); return c; }));
        }
    }

    /// <summary>GetManagedByUser: profile items whose latest price is managed as asked, with their price history.</summary>
    public JArray ManagedBy(string org, string profile, string managedBy, string type)
    {
        lock (gate)
        {
            var p = Profile(org, profile);
            if (p == null) return new JArray();
            return new JArray(Prices(p).Properties()
                .Where(x => string.IsNullOrEmpty(managedBy) || string.Equals(S(x.Value["Managed By"]), managedBy, StringComparison.OrdinalIgnoreCase))
                .Where(x => string.IsNullOrEmpty(type) || string.Equals(S(x.Value["Price Type"]), type, StringComparison.OrdinalIgnoreCase))
                .Select(x => new JObject
                {
                    ["unique_id"] = x.Name, ["garraren_guid"] = p["garraren_guid"] + ":" + x.Name, ["hph_code"] = x.Value["HphCode"], ["status"] = x.Value["Status"],
                    ["price_types"] = new JArray(((JArray)History(p)[x.Name] ?? new JArray()).Cast<JObject>().Select(h => new JObject
                    {
                        ["updated"] = h["updated"], ["type"] = h["type"], ["status"] = h["status"], ["value"] = h["value"], ["price_uom"] = h["price_uom"],
                        ["user_cdoc"] = h["user"], ["managed_by"] = h["managed_by"], ["action"] = h["action"], ["source"] = h["source"],
                        ["source_name"] = h["source_name"], ["source_ref"] = h["source_ref"], ["effective"] = h["effective"], ["expiration"] = h["expiration"],
                    })),
                }));
        }
    }

    // ---------- catalog ----------
    /// <summary>ProductDefinitionExport CSV (zipped), stored under the catalog reference; the apps then report garraren_catalog_exists = true.</summary>
    public bool ImportCatalog(string catalogRef, byte[] zip)
    {
        var rows = ReadZippedCsv(zip);
        lock (gate)
        {
            var subs = A("subscriptions").Cast<JObject>().Where(s => S(s["catalog_ref"]) == catalogRef).ToList();
            if (subs.Count == 0) return false;
            if (!catalogs.TryGetValue(catalogRef, out var cat)) catalogs[catalogRef] = cat = new();
            foreach (var r in rows) cat[r.Get("System ID") ?? r.Get("Unique Key") ?? Id()] = r;
            foreach (var a in subs.SelectMany(s => s["apps"]).SelectMany(a => a["attributes"]).Where(a => S(a["name"]) == "garraren_catalog_exists"))
                a["value"] = true;
            return true;
        }
    }

    // ---------- projects ----------
    JObject Project(string org, string guid) => projects.FirstOrDefault(p => S(p["org"]) == org && S(p["garraren_guid"]) == guid);
    static JArray Items(JObject p) => (JArray)(p["items"] ??= new JArray());

    /// <summary>Price status of a system id for the organisation: the latest profile price, else the catalog's package status, else POA.</summary>
    string ItemStatus(string org, string systemId)
    {
        foreach (var p in OfOrg("profiles", org))
            if (Prices(p)[systemId] is JObject r && !string.IsNullOrEmpty(S(r["Status"]))) return S(r["Status"]);
        foreach (var s in A("subscriptions").Cast<JObject>().Where(s => S(s["org"]) == org))
            if (catalogs.TryGetValue(S(s["catalog_ref"]) ?? "", out var cat) && cat.TryGetValue(systemId, out var c) && Num(c.Get("Est Price")) > 0) return "A";
        return "P";
    }

    JObject ProjectRow(JObject p)
    {
        var row = new JObject();
        foreach (var k in new[] { "garraren_guid", "number", "name", "description", "status" }) row[k] = p[k];
        var statuses = Items(p).Select(i => ItemStatus(S(p["org"]), S(i["org_system_id"]))).ToList();
        row["item_count"] = statuses.Count;
        row["status_counts"] = new JObject { ["active"] = statuses.Count(s => s == "A"), ["poa"] = statuses.Count(s => s == "P"), ["discontinued"] = statuses.Count(s => s == "D") };
        row["external_references"] = p["external_references"].DeepClone();
        return row;
    }

    public JObject CreateProject(string org, string jobJson)
    {
        lock (gate)
        {
            var p = JObject.Parse(jobJson);
            var guid = Id();
            p["garraren_guid"] = guid; p["org"] = org; p["created"] = Now();
            p["external_references"] ??= new JArray();
            projects.Add(p);
            return new JObject { ["garraren_id"] = guid, ["garraren_guid"] = guid, ["number"] = p["number"], ["name"] = p["name"] };
        }
    }

    public JArray GetProject(string org, string guid) { lock (gate) { var p = Project(org, guid); return p == null ? new JArray() : new JArray(ProjectRow(p)); } }

    /// <summary>JobItemsExport CSV (zipped): upserts the items and records the AddinSyncDate reference on the project.</summary>
    public bool ImportJobItems(string org, string projectGuid, string userGuid, byte[] zip)
    {
        var rows = ReadZippedCsv(zip);
        lock (gate)
        {
            var p = Project(org, projectGuid);
            if (p == null) return false;
            foreach (var r in rows)
            {
                var item = ItemRow(r);
                var old = Items(p).FirstOrDefault(i => S(i["model_item_guid"]) == S(item["model_item_guid"]));
                if (old != null) old.Replace(item); else Items(p).Add(item);
            }
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            var services = rows.Select(r => r.Get("Service")).Where(s => !string.IsNullOrEmpty(s)).Distinct().Count();
            ((JArray)p["external_references"]).Add(new JObject
            {
                ["type"] = today, ["description"] = "AddinSyncDate",
                ["value"] = $"{today};{FullName(UserByGuid(userGuid))};{rows.Count};{services}",
            });
            return true;
        }
    }

    static JObject ItemRow(Dictionary<string, string> r)
    {
        var wbs = new JArray();
        foreach (var n in new[] { "Service Type", "Spool", "Source", "Material", "Zone", "Service Group", "Spec", "Install Type" })
            if (!string.IsNullOrEmpty(r.Get(n))) wbs.Add(new JObject { ["name"] = n, ["value"] = r.Get(n) });
        var attrs = new JArray
        {
            new JObject { ["name"] = "Autodesk:Is_Straight", ["value"] = (r.Get("Is Straight") ?? "false").ToLowerInvariant() },
        };
        if (!string.IsNullOrEmpty(r.Get("Sync Date"))) attrs.Add(new JObject { ["name"] = "Autodesk:Sync_Date", ["value"] = r.Get("Sync Date") });
        foreach (var part in (r.Get("Attributes") ?? "").Split('|'))
        {
            var i = part.IndexOf(':');
            // Empty values (e.g. an ancillary's "AD_Ancillaries:") are not stored: the add-in bool.Parses what it gets back.
            if (i > 0 && i < part.Length - 1) attrs.Add(new JObject { ["name"] = part.Substring(0, i), ["value"] = part.Substring(i + 1) });
        }
        return new JObject
        {
            ["model_item_guid"] = r.Get("Item Globally Unique ID"), ["org_system_id"] = r.Get("Code"), ["org_item_id"] = r.Get("Code"),
            ["hph_code"] = r.Get("HPH_Code") ?? "", ["description"] = r.Get("Description") ?? "", ["size"] = r.Get("Size") ?? "", ["weight"] = Num(r.Get("Weight")),
            ["mfr_name"] = r.Get("Mfr Name") ?? "", ["mfr_part_number"] = "",
            ["quantities"] = new JObject { ["entered"] = Num(r.Get("Qty")), ["ordered"] = 0, ["received"] = 0, ["invoiced"] = 0, ["back_ordered"] = 0 },
            ["job_cost"] = new JObject { ["phase_name"] = r.Get("Phase") ?? "", ["material_cost_code"] = r.Get("Cost Code") ?? "", ["labor_cost_code"] = "", ["category_name"] = "" },
            ["order_conditions"] = new JObject { ["allow_substitutes"] = string.IsNullOrEmpty(r.Get("Allow Substitutions")) ? "No" : r.Get("Allow Substitutions"), ["order_lead_time"] = r.Get("Lead Time") ?? "", ["order_by_date"] = r.Get("Order By Date") ?? "" },
            ["work_breakdown"] = new JObject { ["system"] = r.Get("Service") ?? "", ["spool_name"] = r.Get("Spool") ?? "", ["work_order_name"] = r.Get("Workorder") ?? "" },
            ["design"] = new JObject { ["model_name"] = r.Get("Model Name") ?? "", ["drawing_name"] = r.Get("Drawing") ?? "", ["wbs"] = wbs },
            ["attributes"] = attrs,
            ["cid"] = r.Get("CID"),
        };
    }

    public JArray ProjectItems(string org, string guid)
    {
        lock (gate)
        {
            var p = Project(org, guid);
            if (p == null) return null;
            return new JArray(Items(p).Select(i => { var c = (JObject)i.DeepClone(); c.Remove("cid"); c["availability_status"] = ItemStatus(org, S(i["org_system_id"])); return c; }));
        }
    }

    /// <summary>CSV "Item Globally Unique ID, Project": removes those items from their projects.</summary>
    public void DeleteJobItems(string org, byte[] zip)
    {
        var rows = ReadZippedCsv(zip);
        lock (gate)
            foreach (var r in rows)
                Project(org, r.Get("Project"))?["items"]?.Where(i => S(i["model_item_guid"]) == r.Get("Item Globally Unique ID")).ToList().ForEach(i => i.Remove());
    }

    public JObject Facets(string org, string guid)
    {
        lock (gate)
        {
            var p = Project(org, guid);
            var items = p == null ? new List<JObject>() : Items(p).Cast<JObject>().ToList();
            JArray Distinct(Func<JObject, string> f) => new(items.Select(f).Where(v => !string.IsNullOrEmpty(v)).Distinct().OrderBy(v => v));
            string W(JObject i, string n) => S(i["design"]["wbs"].FirstOrDefault(w => S(w["name"]) == n)?["value"]);
            var design = new JObject { ["Cid"] = Distinct(i => S(i["cid"])), ["System"] = Distinct(i => S(i["work_breakdown"]["system"])) };
            foreach (var n in new[] { "Install Type", "Material", "Service Group", "Service Type", "Source", "Spec", "Spool", "Zone" }) design[n] = Distinct(i => W(i, n));
            return new JObject
            {
                ["manufacturer"] = new JObject { ["mfr_name"] = Distinct(i => S(i["mfr_name"])) },
                ["jobcost"] = new JObject { ["phase_name"] = Distinct(i => S(i["job_cost"]["phase_name"])), ["cost_code_material_name"] = Distinct(i => S(i["job_cost"]["material_cost_code"])), ["category_name"] = new JArray() },
                ["prefabrication"] = new JObject { ["spool_number"] = Distinct(i => S(i["work_breakdown"]["spool_name"])), ["work_order_number"] = Distinct(i => S(i["work_breakdown"]["work_order_name"])) },
                ["bid"] = new JArray(),
                ["design"] = design,
            };
        }
    }

    string ProjectNumber(string org, string guid) => S(Project(org, guid)?["number"]);

    public JArray BackOrders(string org, string delivery, string project)
    {
        lock (gate)
            return new JArray(OfOrg("back_orders", org).Where(b => string.IsNullOrEmpty(delivery) || S(b["delivery"]) == delivery)
                .Where(b => string.IsNullOrEmpty(project) || S(b["project_number"]) == ProjectNumber(org, project)).Select(Out));
    }

    public JArray Deliveries(string org, string project)
    {
        lock (gate) return new JArray(OfOrg("deliveries", org).Where(d => S(d["project_number"]) == ProjectNumber(org, project)).Select(Out));
    }

    public JArray Team(string org, string project)
    {
        lock (gate)
        {
            if (Project(org, project) == null) return new JArray();
            var ids = new[] { org }.Concat(Org(org)?["team"]?.Select(S) ?? Enumerable.Empty<string>());
            return new JArray(ids.Select(id => new JObject { ["org"] = OrgRow(id) }));
        }
    }

    // ---------- plain org lists ----------
    public JArray List(string name, string org) { lock (gate) return new JArray(OfOrg(name, org).Select(Out)); }
    public JArray News() { lock (gate) return (JArray)A("news").DeepClone(); }
    public JObject Vendor(string org, string guid) { lock (gate) { var v = OfOrg("vendors", org).FirstOrDefault(x => S(x["garraren_commerce_guid"]) == guid); return v == null ? null : Out(v); } }

    /// <summary>Quotes, with links to their documents (absolute, under baseAddress).</summary>
    public JArray Quotes(string org, string token, string project, string baseAddress)
    {
        lock (gate)
            return new JArray(OfOrg("quotes", org).Where(q => string.IsNullOrEmpty(project) || S(q["project_number"]) == ProjectNumber(org, project)).Select(q =>
            {
                var c = Out(q);
                var doc = $"{baseAddress}/sub/{token}/quote/{q["garraren_guid"]}/document/";
                c["links"] = new JArray(new JObject { ["type"] = "PDF QUOTE", ["value"] = doc + "pdf" }, new JObject { ["type"] = "XLS QUOTE", ["value"] = doc + "xls" });
                return c;
            }));
    }

    /// <summary>GetQuoteDetails: a quote's lines described from the price-update items, with the price list its project's item was uploaded with.</summary>
    public JObject QuoteDetails(string org, string guid)
    {
        lock (gate)
        {
            var q = OfOrg("quotes", org).FirstOrDefault(x => S(x["garraren_guid"]) == guid);
            if (q == null) return null;
            var projectItems = projects.Where(p => S(p["org"]) == org && S(p["number"]) == S(q["project_number"])).SelectMany(Items).ToList();
            var items = new JArray();
            foreach (var i in (JArray)q["items"] ?? new JArray())
            {
                var id = S(i["org_system_id"]);
                var cat = A("price_updates").SelectMany(u => u["items"]).LastOrDefault(x => S(x["org_system_id"]) == id);
                var attrs = new JArray(projectItems.Where(x => S(x["org_system_id"]) == id).Take(1).SelectMany(x => x["attributes"]).Where(a => S(a["name"]) == "AD_PriceList").Select(a => a.DeepClone()));
                items.Add(new JObject
                {
                    ["org_system_id"] = id, ["hph_code"] = S(cat?["hph_code"]) ?? "", ["size"] = S(cat?["size"]) ?? "", ["description"] = S(cat?["description"]) ?? "",
                    ["unit_price"] = i["unit_price"], ["price_uom"] = S(cat?["uom"]) ?? "", ["garraren_guid"] = guid + ":" + id, ["attributes"] = attrs,
                    ["customer"] = new JObject { ["item_system_id"] = id },
                });
            }
            var vendor = OfOrg("vendors", org).FirstOrDefault(v => S(v["number"]) == S(q["vendor_number"]));
            return new JObject
            {
                ["garraren_guid"] = guid, ["vendor"] = new JObject { ["name"] = q["vendor_name"], ["garraren_commerce_guid"] = vendor?["garraren_commerce_guid"], ["number"] = q["vendor_number"] },
                ["customer"] = new JObject { ["rfq_number"] = q["rfq_number"] }, ["items"] = items,
            };
        }
    }

    // ---------- RFQs ----------
    public JObject CreateRfq(string org, string token, JObject user, string rfqJson, bool autoSubmit, string baseAddress)
    {
        lock (gate)
        {
            var body = JObject.Parse(rfqJson);
            var guid = Id();
            var vendors = new JArray();
            foreach (var v in (JArray)body["vendors"] ?? new JArray())
            {
                // The add-in blanks vendor names before sending; take them from the vendor list.
                var known = OfOrg("vendors", org).FirstOrDefault(x => S(x["garraren_commerce_guid"]) == S(v["garraren_commerce_guid"]));
                var row = (JObject)(known ?? v).DeepClone();
                row.Remove("org");
                var doc = $"{baseAddress}/sub/{token}/rfq/{guid}/vendor/{v["garraren_commerce_guid"]}/document/";
                row["tx_docs"] = new JArray(new JObject { ["type"] = "PDF RFQ", ["description"] = "RFQ (PDF)", ["value"] = doc + "pdf" },
                                            new JObject { ["type"] = "XLS RFQ", ["description"] = "RFQ (XLS)", ["value"] = doc + "xls" });
                vendors.Add(row);
            }
            var rfq = new JObject
            {
                ["org"] = org, ["garraren_guid"] = guid, ["number"] = body["number"], ["name"] = body["name"], ["description"] = body["description"],
                ["user_comment"] = body["user_comment"], ["project"] = S(body["project"]?["garraren_guid"]),
                ["item_count"] = ((JArray)body["items"])?.Count ?? 0, ["workflow_status"] = autoSubmit ? "SUBMITTED" : "DRAFT",
                ["date_respond_by"] = body["dates"]?["respond_by"], ["vendors"] = vendors,
                ["delivery_location_type"] = body["delivery"]?["deliver_to"], ["ship_via"] = body["delivery"]?["ship_via"],
                ["date_submitted"] = Now(), ["submitter"] = FullName(user), ["items"] = body["items"] ?? new JArray(),
            };
            rfqs.Add(rfq);
            return new JObject { ["garraren_id"] = guid, ["garraren_guid"] = guid, ["number"] = rfq["number"] };
        }
    }

    public JArray Rfqs(string org, string project)
    {
        lock (gate)
            return new JArray(rfqs.Where(r => S(r["org"]) == org && (project == null || S(r["project"]) == project)).Select(r =>
            {
                var c = (JObject)r.DeepClone(); c.Remove("items"); c.Remove("org"); return c;
            }));
    }

    /// <summary>An RFQ or quote document, rendered from the stored record.</summary>
    public (byte[] Bytes, string Mime) Document(string org, string kind, string guid, string vendor, string format)
    {
        lock (gate)
        {
            JObject rec = kind == "rfq" ? rfqs.FirstOrDefault(r => S(r["org"]) == org && S(r["garraren_guid"]) == guid)
                                        : OfOrg("quotes", org).FirstOrDefault(q => S(q["garraren_guid"]) == guid);
            if (rec == null) return (null, null);
            var lines = new List<string> { $"{(kind == "rfq" ? "RFQ" : "Quote")} {rec["number"]} - {rec["name"]}" };
            if (kind == "rfq") lines.Add("Vendor: " + S(rec["vendors"].FirstOrDefault(v => S(v["garraren_commerce_guid"]) == vendor)?["name"]));
            else lines.Add("Vendor: " + S(rec["vendor_name"]));
            lines.Add("Item\tQuantity\tUnit price");
            foreach (var i in (JArray)rec["items"] ?? new JArray())
                lines.Add($"{S(i["org_system_id"]) ?? S(i["org_item_id"])}\t{i["quantity"]}\t{i["unit_price"]}");
            return format == "pdf" ? (Pdf(lines), "application/pdf") : (Encoding.UTF8.GetBytes(string.Join("\r\n", lines)), "application/vnd.ms-excel");
        }
    }

    // ---------- price updates ----------
    IEnumerable<JObject> Updates(string app) => A("price_updates").Cast<JObject>().Where(u => S(u["app"]) == app);
    static JArray Downloads(JObject u) => (JArray)(u["downloads"] ??= new JArray());

    public JArray PriceUpdates(string app, string status)
    {
        lock (gate)
            return new JArray(Updates(app).Select(u =>
            {
                var consumed = Downloads(u).Count > 0 ? "yes" : "no";
                var row = new JObject { ["consumed"] = consumed, ["downloads"] = Downloads(u).DeepClone() };
                foreach (var k in new[] { "garraren_guid", "title", "type", "published", "range_start", "range_end", "documents" }) row[k] = u[k];
                return row;
            }).Where(r => string.IsNullOrEmpty(status) || (status.Equals("APPLIED", StringComparison.OrdinalIgnoreCase) ? S(r["consumed"]) == "yes"
                                                         : status.Equals("NEW", StringComparison.OrdinalIgnoreCase) ? S(r["consumed"]) == "no" : true)));
    }

    /// <summary>The update file: a zip holding garraren-addin.xml with one Items/Item per update item.</summary>
    public byte[] PriceUpdateZip(string app, string updateId, string baseAddress)
    {
        lock (gate)
        {
            var u = Updates(app).FirstOrDefault(x => S(x["garraren_guid"]) == updateId);
            if (u == null) return null;
            var items = new System.Xml.Linq.XElement("Items");
            foreach (var i in u["items"])
            {
                string V(string k) => S(i[k]) ?? "";
                items.Add(new System.Xml.Linq.XElement("Item",
                    X("IsBratenexItem", "1"), X("BratenexCode", V("hph_code")), X("MfrName", V("mfr_name")), X("Description", V("description")),
                    X("OrgDescription", V("description")), X("Status", V("status")), X("UPC", V("upc")), X("MfrCatalogNumber", V("mfr_catalog_number")),
                    X("MfrOrderNumber", V("mfr_order_number")), X("OrgSystemId", V("org_system_id")), X("Size", V("size")), X("Weight", V("weight")),
                    X("UOM", V("uom")), X("Category", V("category")), X("SubCategory", V("sub_category")), X("BuyPrice", V("buy_price")),
                    X("EstimatePrice", V("estimate_price")), X("SellPrice", V("sell_price")), X("MfrListPrice", V("mfr_list_price")),
                    X("DateEffective", V("date_effective")), X("PriceSheetName", V("price_sheet_name")), X("PriceSheetNumber", V("price_sheet_number")),
                    new System.Xml.Linq.XElement("Urls", X("Image", $"{baseAddress}/images/item-{V("org_system_id")}.png"), X("MfrLogo", $"{baseAddress}/images/mfr-{V("mfr_name").Replace(' ', '-')}.png"),
                        X("SpecSheet", ""), X("PriceSheetXls", ""), X("PriceSheetPdf", "")),
                    new System.Xml.Linq.XElement("References", X("ItemRef", V("hph_code")), X("MfrRef", V("mfr_name")), X("CrossRef", V("upc")), X("PriceSheetRef", V("price_sheet_number")))));
            }
            var xml = new System.Xml.Linq.XDocument(new System.Xml.Linq.XElement("GarrarenAddin", new System.Xml.Linq.XAttribute("update", updateId), new System.Xml.Linq.XAttribute("title", V2(u, "title")), items));
            using var ms = new MemoryStream();
            using (var zip = new ZipFile())
            {
                zip.AddEntry("garraren-addin.xml", Encoding.UTF8.GetBytes(xml.ToString()));
                zip.Save(ms);
            }
            return ms.ToArray();
        }
    }
    static System.Xml.Linq.XElement X(string n, string v) => new(n, v);
    static string V2(JObject o, string k) => S(o[k]) ?? "";

    public byte[] Bulletin(string app, string updateId)
    {
        lock (gate)
        {
            var u = Updates(app).FirstOrDefault(x => S(x["garraren_guid"]) == updateId);
            if (u == null) return null;
            var lines = new List<string> { S(u["title"]) };
            lines.AddRange(u["bulletin"]?.Select(S) ?? Enumerable.Empty<string>());
            lines.Add("System ID\tHPH Code\tDescription\tStatus\tList price");
            lines.AddRange(u["items"].Select(i => $"{i["org_system_id"]}\t{i["hph_code"]}\t{i["description"]}\t{i["status"]}\t{i["mfr_list_price"]}"));
            return Encoding.UTF8.GetBytes(string.Join("\r\n", lines));
        }
    }

    /// <summary>PostUpdateApplied: records a download entry (meta from the sent attributes plus counts from the update) and returns its consumption guid.</summary>
    public string MarkApplied(string org, string app, string updateId, string valuesJson, JObject user)
    {
        lock (gate)
        {
            var u = Updates(app).FirstOrDefault(x => S(x["garraren_guid"]) == updateId);
            if (u == null) return null;
            var values = JObject.Parse(valuesJson);
            var meta = new JObject();
            foreach (var a in (JArray)values["attributes"] ?? new JArray()) meta[S(a["name"])] = a["value"];
            var profile = Profile(org, S(meta["profile_guid"]) ?? "");
            var ids = u["items"].Select(i => S(i["org_system_id"])).ToList();
            meta["skipped"] = profile == null ? 0 : ids.Count(id => Prices(profile)[id] is JObject r && string.Equals(S(r["Managed By"]), "User Managed", StringComparison.OrdinalIgnoreCase));
            meta["active"] = u["items"].Count(i => S(i["status"]) == "A");
            meta["poa"] = u["items"].Count(i => S(i["status"]) == "P");
            meta["discontinued"] = u["items"].Count(i => S(i["status"]) == "D");
            foreach (var k in new[] { "total", "applied", "excluded" }) meta[k] ??= 0;
            var guid = Id();
            var dl = new JObject
            {
                ["garraren_consumption_guid"] = guid, ["downloaded"] = IsoOrNull(S(values["download_date"])) ?? Now(),
                ["applied"] = IsoOrNull(S(values["applied_date"])) ?? Now(), ["user"] = FullName(user), ["meta"] = meta, ["reports"] = new JArray(),
            };
            Downloads(u).Add(dl);
            consumptions[guid] = dl;
            return guid;
        }
    }

    public string AddReport(string consumption, string name, string type, string fileName, byte[] bytes, string baseAddress)
    {
        lock (gate)
        {
            if (!consumptions.TryGetValue(consumption, out var dl)) return null;
            var id = Id();
            var mime = fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" : "application/octet-stream";
            files[id] = (bytes, fileName, mime);
            ((JArray)dl["reports"]).Add(new JObject { ["created"] = Now(), ["name"] = name ?? "Report", ["type"] = type ?? "REPORT", ["mime"] = mime, ["url"] = $"{baseAddress}/files/{id}" });
            return id;
        }
    }

    public (byte[] Bytes, string Name, string Mime)? File(string id) { lock (gate) return files.TryGetValue(id, out var f) ? f : null; }

    public JObject SendMail(string org, string to, string cc, string subject, string body)
    {
        lock (gate)
        {
            var m = new JObject { ["org"] = org, ["to"] = to, ["cc"] = cc, ["subject"] = subject, ["email_body"] = body, ["sent"] = Now() };
            Outbox.Add(m);
            return m;
        }
    }

    public JArray Alerts(string org) => List("alerts", org);

    // ---------- helpers ----------
    static double Num(string s) => double.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 0;
    static string IsoOrNull(string s) => DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d) ? d.ToString("yyyy-MM-ddTHH:mm:ss") : null;

    /// <summary>Reads the one CSV inside an uploaded zip (header row = column names, comma separated, "..." quoting).</summary>
    public static List<Dictionary<string, string>> ReadZippedCsv(byte[] zipBytes)
    {
        string text;
        using (var zip = ZipFile.Read(new MemoryStream(zipBytes)))
        {
            var entry = zip.Entries.First(e => !e.IsDirectory);
            using var ms = new MemoryStream();
            entry.Extract(ms);
            text = Encoding.UTF8.GetString(ms.ToArray()).TrimStart('\uFEFF');
        }
        var records = new List<List<string>>();
        var rec = new List<string>(); var field = new StringBuilder(); bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                else if (c == '"') quoted = false;
                else field.Append(c);
            }
            else if (c == '"') quoted = true;
            else if (c == ',') { rec.Add(field.ToString()); field.Clear(); }
            else if (c == '\r' || c == '\n')
            {
                if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                rec.Add(field.ToString()); field.Clear();
                if (rec.Count > 1 || rec[0].Length > 0) records.Add(rec);
                rec = new List<string>();
            }
            else field.Append(c);
        }
        if (field.Length > 0 || rec.Count > 0) { rec.Add(field.ToString()); records.Add(rec); }
        if (records.Count == 0) return new();
        var head = records[0].Select(h => h.Trim()).ToList();
        return records.Skip(1).Select(r => head.Select((h, i) => (h, v: i < r.Count ? r[i] : "")).GroupBy(x => x.h).ToDictionary(g => g.Key, g => g.First().v)).ToList();
    }

    /// <summary>A small PNG drawn at run time (colour from the name), for logos and item images.</summary>
    public static byte[] Png(string name)
    {
        int h = name.Aggregate(17, (a, c) => a * 31 + c);
        using var bmp = new Bitmap(48, 48);
        using (var g = Graphics.FromImage(bmp))
        {
            g.Clear(Color.White);
            using var b = new SolidBrush(Color.FromArgb(255, 40 + (h & 0x7F), 40 + ((h >> 7) & 0x7F), 40 + ((h >> 14) & 0x7F)));
            g.FillEllipse(b, 4, 4, 40, 40);
        }
        using var ms = new MemoryStream();
        bmp.Save(ms, ImageFormat.Png);
        return ms.ToArray();
    }

    /// <summary>A one-page PDF listing the given lines.</summary>
    static byte[] Pdf(List<string> lines)
    {
        string Esc(string s) => new string(s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Select(c => c < 128 && c != '\t' ? c : ' ').ToArray());
        var content = "BT /F1 11 Tf 50 780 Td 14 TL " + string.Join(" ", lines.Select(l => $"({Esc(l)}) '")) + " ET";
        var objs = new[]
        {
            "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
            $"<< /Length {content.Length} >>\nstream\n{content}\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
        };
        var sb = new StringBuilder("%PDF-1.4\n"); var offsets = new List<int>();
        for (int i = 0; i < objs.Length; i++) { offsets.Add(sb.Length); sb.Append($"{i + 1} 0 obj\n{objs[i]}\nendobj\n"); }
        int xref = sb.Length;
        sb.Append($"xref\n0 {objs.Length + 1}\n0000000000 65535 f \n");
        foreach (var o in offsets) sb.Append($"{o:D10} 00000 n \n");
        sb.Append($"trailer\n<< /Size {objs.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(sb.ToString());
    }
}

static class RowExtensions
{
    public static string Get(this Dictionary<string, string> r, string key) => r.TryGetValue(key, out var v) ? v : null;
}
