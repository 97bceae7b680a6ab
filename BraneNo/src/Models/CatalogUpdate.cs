namespace BraneNo.Models
{
    using System;
    using System.Collections.Generic;
    using BraneNo.Charts;
    using Newtonsoft.Json;

    /// <summary>
    /// The catalog update container.
    /// </summary>
    public class CatalogUpdate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogUpdate" /> class.
        /// </summary>
        public CatalogUpdate()
        {
            // Both chart lists start empty so callers can add slices straight away without a null
            // check; the view models fill them after the update is loaded.
            this.AppliedItems = new List<GarrarenPieChart>();
            this.StatusCounts = new List<GarrarenPieChart>();
        }

        /// <summary>
        /// Gets or sets the GarraRen GUID of the update.
        /// </summary>
        [JsonProperty("garraren_guid")]
        public string GarrarenGuid { get; set; }

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the published date.
        /// </summary>
        [JsonProperty("published")]
        public DateTime Published { get; set; }

        /// <summary>
        /// Gets or sets the range start.
        /// </summary>
        [JsonProperty("range_start")]
        public DateTime RangeStart { get; set; }

        /// <summary>
        /// Gets or sets the range end.
        /// </summary>
        [JsonProperty("range_end")]
        public DateTime RangeEnd { get; set; }

        /// <summary>
        /// Gets or sets the documents.
        /// </summary>
        [JsonProperty("documents")]
        public List<CatalogUpdateDocument> Documents { get; set; }

        /// <summary>
        /// Gets or sets the consumed date.
        /// </summary>
        [JsonProperty("consumed")]
        public string Consumed { get; set; }

        /// <summary>
        /// Gets or sets the downloads.
        /// </summary>
        [JsonProperty("downloads")]
        public List<CatalogUpdateDownload> Downloads { get; set; }

        /// <summary>
        /// Gets or sets the meta info.
        /// </summary>
        public Meta Meta { get; set; }

        /// <summary>
        /// Gets or sets the applied date.
        /// </summary>
        public DateTime Applied { get; set; }

        /// <summary>
        /// Gets or sets the formatted applied date.
        /// </summary>
        public string AppliedFormatted { get; set; }

        /// <summary>
        /// Gets or sets the formatted published date.
        /// </summary>
        public string PublishedFormatted { get; set; }

        /// <summary>
        /// Gets or sets the supplier group.
        /// </summary>
        public string SupplierGroup { get; set; }

        /// <summary>
        /// Gets or sets the total items.
        /// </summary>
        public int TotalItems { get; set; }

        /// <summary>
        /// Gets or sets the formatted total items.
        /// </summary>
        public string TotalFormatted { get; set; }

        /// <summary>
        /// Gets or sets the report URL.
        /// </summary>
        public string ReportUrl { get; set; }

        /// <summary>
        /// Gets or sets the report caption.
        /// </summary>
        public string ReportCaption { get; set; }

        /// <summary>
        /// Gets or sets the report.
        /// </summary>
        public Reports Report { get; set; }

        /// <summary>
        /// Gets or sets the applied items.
        /// </summary>
        public List<GarrarenPieChart> AppliedItems { get; set; }

        /// <summary>
        /// Gets or sets the status counts.
        /// </summary>
        public List<GarrarenPieChart> StatusCounts { get; set; }
    }

    /// <summary>
    /// The catalog update document container.
    /// </summary>
    public class CatalogUpdateDocument
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the file format.
        /// </summary>
        [JsonProperty("format")]
        public string Format { get; set; }

        /// <summary>
        /// Gets or sets the file size.
        /// </summary>
        [JsonProperty("size")]
        public int Size { get; set; }
    }

    /// <summary>
    /// The catalog update download container.
    /// </summary>
    public class CatalogUpdateDownload
    {
        /// <summary>
        /// Gets or sets the downloaded date.
        /// </summary>
        [JsonProperty("downloaded")]
        public DateTime Downloaded { get; set; }

        /// <summary>
        /// Gets or sets the applied date.
        /// </summary>
        [JsonProperty("applied")]
        public DateTime Applied { get; set; }

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        [JsonProperty("user")]
        public string User { get; set; }

        /// <summary>
        /// Gets or sets the meta.
        /// </summary>
        [JsonProperty("meta")]
        public Meta Meta { get; set; }

        /// <summary>
        /// Gets or sets the reports.
        /// </summary>
        [JsonProperty("reports")]
        public List<Reports> Reports { get; set; }
    }

    /// <summary>
    /// The update meta container.
    /// </summary>
    public class Meta
    {
        /// <summary>
        /// Gets or sets the profile guid.
        /// </summary>
        [JsonProperty("profile_guid")]
        public string ProfileGuid { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        [JsonProperty("total")]
        public int Total { get; set; }

        /// <summary>
        /// Gets or sets the applied count.
        /// </summary>
        [JsonProperty("applied")]
        public int Applied { get; set; }

        /// <summary>
        /// Gets or sets the excluded count.
        /// </summary>
        [JsonProperty("excluded")]
        public int Excluded { get; set; }

        /// <summary>
        /// Gets or sets the skipped count.
        /// </summary>
        [JsonProperty("skipped")]
        public int Skipped { get; set; }

        /// <summary>
        /// Gets or sets the active count.
        /// </summary>
        [JsonProperty("active")]
        public int Active { get; set; }

        /// <summary>
        /// Gets or sets the poa count.
        /// </summary>
        [JsonProperty("poa")]
        public int POA { get; set; }

        /// <summary>
        /// Gets or sets the discontinued count.
        /// </summary>
        [JsonProperty("discontinued")]
        public int Discontinued { get; set; }

        /// <summary>
        /// Gets or sets the supplier group.
        /// </summary>
        [JsonProperty("supplier_group")]
        public string SupplierGroup { get; set; }

        /// <summary>
        /// Gets or sets the price list.
        /// </summary>
        [JsonProperty("price_list")]
        public string PriceList { get; set; }

        /// <summary>
        /// Gets or sets the formatted total.
        /// </summary>
        public string TotalFormatted { get; set; }
    }

    /// <summary>
    /// The catalog update report container.
    /// </summary>
    public class Reports
    {
        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        [JsonProperty("created")]
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or sets the report name.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the report type.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the report file type.
        /// </summary>
        [JsonProperty("mime")]
        public string Mime { get; set; }

        /// <summary>
        /// Gets or sets the report url.
        /// </summary>
        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
