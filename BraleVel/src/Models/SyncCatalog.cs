/*
 * JSON model of catalog updates: each CatalogUpdate has a title, type, publish date and date
 * range, lists its documents and holds a history of downloads. Each download carries its own
 * applied time, Meta counts and a list of reports under explicit keys. The applied, report and
 * meta members on CatalogUpdate have no JsonProperty attribute, so Newtonsoft maps them only if
 * keys with those names appear, and otherwise leaves them at DateTime.MinValue and null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BraleVel.Models
{
    public class CatalogUpdate
    {
        [JsonProperty("garraren_guid")]
        public string garraren_guid { get; set; }
        [JsonProperty("title")]
        public string title { get; set; }
        [JsonProperty("type")]
        public string type { get; set; }
        /// <summary>
        /// Non-nullable DateTime fields become DateTime.MinValue when the key is missing, and
        /// Newtonsoft throws if the JSON holds null for one of them.
        /// </summary>
        [JsonProperty("published")]
        public DateTime published { get; set; }
        [JsonProperty("range_start")]
        public DateTime range_start { get; set; }
        [JsonProperty("range_end")]
        public DateTime range_end { get; set; }        
        [JsonProperty("documents")]
        public List<CatalogUpdateDocument> documents { get; set; }
        /// <summary>
        /// Kept as a string; this class does not interpret it as a date or a flag.
        /// </summary>
        [JsonProperty("consumed")]
        public string consumed { get; set; }
        [JsonProperty("downloads")]
        public List<CatalogUpdateDownload> downloads { get; set; }
        public DateTime applied { get; set; }
        /// <summary>
        /// A single Reports object here, while each download holds a list of them under reports.
        /// </summary>
        public Reports report { get; set; }
        public Meta meta { get; set; }
    }

    public class CatalogUpdateDocument
    {
        [JsonProperty("type")]
        public string type { get; set; }
        [JsonProperty("format")]
        public string format { get; set; }
        /// <summary>
        /// An int, so a size above int.MaxValue in the JSON fails deserialization.
        /// </summary>
        [JsonProperty("size")]
        public int size { get; set; }
    }

    public class CatalogUpdateDownload
    {
        [JsonProperty("downloaded")]
        public DateTime downloaded { get; set; }
        [JsonProperty("applied")]
        public DateTime applied { get; set; }
        [JsonProperty("user")]
        public string user { get; set; }
        [JsonProperty("meta")]
        public Meta meta { get; set; }
        [JsonProperty("reports")]
        public List<Reports> reports { get; set; }
    }

    public class Meta
    {
        [JsonProperty("profile_guid")]
        public string profile_guid { get; set; }
        /// <summary>
        /// Three independent counts; this class does not enforce any relation among total, applied
        /// and excluded.
        /// </summary>
        [JsonProperty("total")]
        public int total { get; set; }
        [JsonProperty("applied")]
        public int applied { get; set; }
        [JsonProperty("excluded")]
        public int excluded { get; set; }
    }

    public class Reports
    {
        [JsonProperty("created")]
        public DateTime created { get; set; }
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("type")]
        public string type { get; set; }
        [JsonProperty("mime")]
        public string mime { get; set; }
        /// <summary>
        /// Kept as a plain string, and nothing here checks its form.
        /// </summary>
        [JsonProperty("url")]
        public string url { get; set; }
    }
}
