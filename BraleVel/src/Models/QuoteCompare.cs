/*
 * JSON model of a quote comparison: one vendor, a customer reference and a list of quoted items,
 * each with a price, unit of measure and attribute list. After deserializing, callers run
 * SetPriceListName, which fills each item's PriceListName. That property has no JsonProperty
 * attribute, so it is normally filled by that method rather than by the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BraleVel.Models
{
    public class QuoteCompare
    {
        [JsonProperty("garraren_guid")]
        public string garraren_guid { get; set; }
        [JsonProperty("vendor")]
        public QuoteCompareVendor vendor { get; set; }
        [JsonProperty("customer")]
        public QuoteCompareCustomer customer { get; set; }
        [JsonProperty("items")]
        public List<QuoteCompareItem> items { get; set; }

        /// <summary>
        /// Needs items and every item's attributes to be non-null, or the loops throw
        /// NullReferenceException. The name test is exact and case-sensitive. If an item has
        /// several AD_PriceList attributes the last one wins: values A then B leave B. An item with
        /// none keeps whatever PriceListName it already had.
        /// </summary>
        public void SetPriceListName()
        {
            foreach (var item in this.items)
            {
                foreach (var att in item.attributes)
                {
                    if (att.name == "AD_PriceList")
                    {
                        item.PriceListName = att.value;
                    }
                }
            }
        }
    }



    public class QuoteCompareItem
    {
        [JsonProperty("org_system_id")]
        public string org_system_id { get; set; }
        [JsonProperty("hph_code")]
        public string hph_code { get; set; }
        [JsonProperty("size")]
        public string size { get; set; }
        [JsonProperty("description")]
        public string description { get; set; }
        /// <summary>
        /// decimal keeps prices exact in base ten, so a value such as 0.10 is not rounded the way a
        /// double would round it.
        /// </summary>
        [JsonProperty("unit_price")]
        public decimal unit_price { get; set; }
        [JsonProperty("price_uom")]
        public string price_uom { get; set; }
        [JsonProperty("garraren_guid")]
        public string garraren_guid { get; set; }
        [JsonProperty("attributes")]
        public List<JobItemsAttribute> attributes { get; set; }
        [JsonProperty("customer")]
        public ItemQuoteCompareCustomer customer { get; set; }
        public string PriceListName { get; set; }
    }

    public class QuoteCompareVendor
    {
        [JsonProperty("name")]
        public string name { get; set; }
        [JsonProperty("garraren_commerce_guid")]
        public string garraren_commerce_guid { get; set; }
        [JsonProperty("number")]
        public string number { get; set; }
    }

    public class QuoteCompareCustomer
    {
        [JsonProperty("rfq_number")]
        public string rfq_number { get; set; }
        [JsonProperty("item_system_id")]
        public string item_system_id { get; set; }
    }

    public class ItemQuoteCompareCustomer
    {
        [JsonProperty("item_system_id")]
        public string item_system_id { get; set; }
    }

}
