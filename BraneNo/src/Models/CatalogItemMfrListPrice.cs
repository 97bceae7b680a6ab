namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The CatalogItemMfrListPrice class.
    /// </summary>
    public class CatalogItemMfrListPrice
    {
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [JsonProperty("price")]
        public double price { get; set; }

        /// <summary>
        /// Gets or sets the uom.
        /// </summary>
        [JsonProperty("uom")]
        public string uom { get; set; }

        /// <summary>
        /// Gets or sets the price sheet name.
        /// </summary>
        [JsonProperty("price_sheet_name")]
        public string price_sheet_name { get; set; }

        /// <summary>
        /// Gets or sets the price sheet number.
        /// </summary>
        [JsonProperty("price_sheet_number")]
        public string price_sheet_number { get; set; }

        /// <summary>
        /// Gets or sets the effective date.
        /// </summary>
        [JsonProperty("effective_date")]
        public string effective_date { get; set; }
    }
}
