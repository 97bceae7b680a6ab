namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The CatalogItem class.
    /// </summary>
    public class CatalogItem
    {
        /// <summary>
        /// Gets or sets the availability status.
        /// </summary>
        [JsonProperty("availability_status")]
        public string availability_status { get; set; }

        /// <summary>
        /// Gets or sets the MFR list price.
        /// </summary>
        [JsonProperty("mfr_list_price")]
        public CatalogItemMfrListPrice mfr_list_price { get; set; }
    }
}
