/*
 * Models a request for quotation and its parts for JSON exchange, plus list and document entries
 * for existing requests. RFQ and RFQItem use OptIn, so members without JsonProperty stay out of
 * their JSON. PrepareVendorString folds the vendors list into the vendorList text.
 */
using LINQtoCSV;
using Newtonsoft.Json;

namespace BraleVel.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class RFQ
    {
        /// <summary>
        /// Has no JsonProperty, so under OptIn it never appears in the JSON.
        /// </summary>
        public string jobId { get; set; }

        [JsonProperty("number")]
        public string number { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }

        [JsonProperty("user_comment")]
        public string user_comment { get; set; }


        [JsonProperty("vendors")]
        public List<Vendor> vendors { get; set; }

        [JsonProperty("project")]
        public RFQProject project { get; set; }

        /// <summary>
        /// Holds tilde-separated vendor names built by PrepareVendorString; it is left out of the
        /// JSON.
        /// </summary>
        public string vendorList { get; set; }

        [JsonProperty("delivery")]
        public RFQDelivery delivery { get; set; }

        [JsonProperty("dates")]
        public RFQDates dates { get; set; }

        [JsonProperty("items")]
        public List<RFQItem> items { get; set; }

        /// <summary>
        /// job_items and auto_submit lack JsonProperty, so OptIn keeps them out of the JSON.
        /// </summary>
        public List<JobItemDetailView> job_items {  get; set; }

        public bool auto_submit { get; set; }

        /// <summary>
        /// Appends each vendor name followed by ~. Example: vendors A and B with a null vendorList
        /// give A~B~, since string concatenation treats null as empty. Each call appends again, so
        /// a second call gives A~B~A~B~. An empty list leaves vendorList unchanged, and a null
        /// vendors list throws NullReferenceException.
        /// </summary>
        public void PrepareVendorString()
        {
            foreach (Vendor vendor in this.vendors)
            {

                this.vendorList = this.vendorList + vendor.name + "~";

            }
        }
    }

    public class RFQDelivery
    {
        [JsonProperty("ship_via")]
        public string ship_via { get; set; }

        [JsonProperty("deliver_to")]
        public string deliver_to { get; set; }


    }

    public class RFQDates
    {
        /// <summary>
        /// A non-nullable DateTime: a missing key leaves DateTime.MinValue, and a JSON null cannot
        /// be stored, unlike RFQListItem.date_respond_by.
        /// </summary>
        [JsonProperty("respond_by")]
        public DateTime respond_by { get; set; }


    }

    public class RFQProject
    {
        [JsonProperty("garraren_guid")]
        public string garraren_guid { get; set; }

        [JsonProperty("number")]
        public string number { get; set; }


    }

    [JsonObject(MemberSerialization.OptIn)]
    public class RFQItem
    {
        [JsonProperty("quantity")]
        public double quantity { get; set; }

        /// <summary>
        /// Sent as a JSON boolean, whereas JobItemDetailView receives allow_substitutes as text
        /// compared with Yes.
        /// </summary>
        [JsonProperty("allow_substitutes")]
        public bool allow_substitutes { get; set; }

        [JsonProperty("org_item_id")]
        public string org_item_id { get; set; }

        [JsonProperty("hph_code")]
        public string hph_code { get; set; }

        [JsonProperty("job_cost")]
        public RFQItemJobCost job_cost { get; set; }

        [JsonProperty("work_breakdown")]
        public RFQItemWB work_breakdown { get; set; }

        [JsonProperty("project")]
        public RFQProject project { get; set; }

        [JsonProperty("design")]
        public RFQDesign design { get; set; }

        /// <summary>
        /// The members from here down lack JsonProperty, so under OptIn they are not part of the
        /// item's JSON.
        /// </summary>
        public string org_system_id { get; set; }
        public string mfr_part_number { get; set; }

        public string model_item_guid { get; set; }

        public string size { get; set; }
        public string description { get; set; }
        public string mfr_name { get; set; }
        public double weight { get; set; }


        public double original_quantity { get; set; }

        public string material_cost_code { get; set; }

        public string service_type { get; set; }

        public string service {  get; set; }

        public bool is_straight { get; set; }

        public string mfr_upc {  get; set; }


    }

    public class RFQItemJobCost
    {
        /// <summary>
        /// The key is material_cost_code_name, not the material_cost_code key that JobItemJobCost
        /// reads.
        /// </summary>
        [JsonProperty("material_cost_code_name")]
        public string material_cost_code_name { get; set; }


    }

    public class RFQItemWB
    {
        [JsonProperty("system")]
        public string system { get; set; }


    }
    public class RFQNumber
    {
        [JsonProperty("rfq")]
        public string rfq { get; set; }


    }

    public class RFQDesign
    {
        [JsonProperty("model_item_guid")]
        public string model_item_guid { get; set; }


    }

    public class RFQListItem
    {
        [JsonProperty("number")]
        public string number { get; set; }

        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("item_count")]
        public int item_count { get; set; }

        [JsonProperty("workflow_status")]
        public string workflow_status { get; set; }

        /// <summary>
        /// Both dates are nullable, so a JSON null or a missing key leaves them null.
        /// </summary>
        [JsonProperty("date_respond_by")]
        public DateTime? date_respond_by { get; set; }

        [JsonProperty("vendors")]
        public List<Vendor> vendors { get; set; }

        [JsonProperty("delivery_location_type")]
        public string delivery_location_type { get; set; }

        [JsonProperty("ship_via")]
        public string ship_via { get; set; }

        [JsonProperty("date_submitted")]
        public DateTime? date_submitted { get; set; }

        [JsonProperty("submitter")]
        public string submitter { get; set; }

        /// <summary>
        /// vendor_name, pdf_link and excel_link have no JsonProperty, but this class is not OptIn,
        /// so Json.NET still maps them by their property names.
        /// </summary>
        public string vendor_name { get; set; }

        public string pdf_link { get; set; }

        public string excel_link { get; set; }
    }

    public class RFQTxDocs
    {
        [JsonProperty("type")]
        public string type { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }

        [JsonProperty("value")]
        public string value { get; set; }


    }
}
