/*
 * Models one job item as read from JSON, plus flat fields that SetNestedProperties fills from the
 * nested JSON objects. The classes below mirror the JSON sub-objects for quantities, job cost,
 * order conditions, work breakdown, design and attributes. SetNestedProperties copies chosen
 * values from them onto the item's own properties, including values taken from name/value lists by
 * fixed names. JobItemDetailViewGrouped gathers several such items under one set of shared
 * descriptive fields. None of these classes uses OptIn, so properties without JsonProperty are
 * still mapped by their own names.
 */
using LINQtoCSV;
using Newtonsoft.Json;

namespace BraleVel.Models
{
    public class JobItemDetailView
    {

        [JsonProperty("quantities")]
        public JobItemQuantities quantities { get; set; }

        [JsonProperty("size")]
        public string size { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }

        [JsonProperty("mfr_name")]
        public string mfr_name { get; set; }

        [JsonProperty("mfr_part_number")]
        public string mfr_part_number { get; set; }

        [JsonProperty("org_item_id")]
        public string org_item_id { get; set; }

        [JsonProperty("hph_code")]
        public string hph_code { get; set; }

        [JsonProperty("org_system_id")]
        public string org_system_id { get; set; }

        [JsonProperty("weight")]
        public double weight { get; set; }

        [JsonProperty("job_cost")]
        public JobItemJobCost job_cost { get; set; }

        [JsonProperty("order_conditions")]
        public JobItemOrderConditions order_conditions { get; set; }

        [JsonProperty("availability_status")]
        public string availability_status { get; set; }

        [JsonProperty("work_breakdown")]
        public JobItemWorkBreakdown work_breakdown { get; set; }

        [JsonProperty("design")]
        public JobItemDesign design { get; set; }

        [JsonProperty("attributes")]
        public List<JobItemsAttribute> attributes { get; set; }

        /// <summary>
        /// SetNestedProperties does not touch selected, price, multiplier, unit_price,
        /// extended_price, row_id or the is_in_rfq fields.
        /// </summary>
        public bool selected {  get; set; }

        /// <summary>
        /// quantity, original_quantity and initial_quantity all start as copies of
        /// quantities.entered, taken at the end of SetNestedProperties.
        /// </summary>
        public double quantity { get; set; }

        public double original_quantity { get; set; }

        public double initial_quantity { get; set; }

        public string ad_size { get; set; }

        public string material_cost_code_name { get; set; }

        public bool allow_substitutes { get; set; }

        public string system { get; set; }

        public string service_type {  get; set; }

        public bool is_straight { get; set; }

        public string price_list { get; set; }

        [JsonProperty("model_item_guid")]
        public string model_item_guid { get; set; }

        /// <summary>
        /// Stays null unless an Autodesk:Sync_Date attribute is present.
        /// </summary>
        public DateTime? sync_date {  get; set; }

        public int row_id { get; set; }

        public string uom { get; set; }

        public string weight_uom { get; set; }

        public double price { get; set; }

        public double multiplier { get; set; }

        public double unit_price { get; set; }

        public double extended_price { get; set; }

        public int is_in_rfq { get; set; }
        public int is_in_rfq2 { get; set; }

        public bool has_ancillaries { get; set; }

        public string parent { get; set; }

        public string source {  get; set; }

        public string material { get; set; }

        public string spool { get; set; }

        public string zone { get; set; }

        /// <summary>
        /// Holds further JobItemDetailView instances of the same shape.
        /// </summary>
        public List<JobItemDetailView> individual_items { get; set; }

        /// <summary>
        /// Expects design, quantities, job_cost and order_conditions to be non-null; it reads them
        /// without checks, and a missing one throws NullReferenceException. work_breakdown,
        /// design.wbs and attributes may be null. When a list repeats a name, the last entry wins,
        /// because each match overwrites the field.
        /// </summary>
        public void SetNestedProperties()
        {
            if (design.wbs != null)
            {

                // Names match exactly and case-sensitively, and unknown names are ignored. For
                // example, the wbs entry name Spool, value S-12 sets spool to S-12, while name
                // spool sets nothing.
                foreach (JobItemDesignWbs wbs in design.wbs)
                {
                    if (wbs.name == "Service Type")
                    {
                        service_type = wbs.value;
                    }
                    else if (wbs.name == "Spool")
                    {
                        spool = wbs.value;
                    }
                    else if (wbs.name == "Source")
                    {
                        source = wbs.value;
                    }
                    else if (wbs.name == "Material")
                    {
                        material = wbs.value;
                    }
                    else if (wbs.name == "Zone")
                    {
                        zone = wbs.value;
                    }

                }
            }
            if (this.work_breakdown != null)
            {
                // system comes only from work_breakdown; when work_breakdown is null, system keeps
                // its current value.
                this.system = this.work_breakdown.system;


            }
            if (attributes != null)
            {
                foreach (JobItemsAttribute attrib in this.attributes)
                {
                    // Attribute names also match exactly; the values below are either copied or
                    // parsed.
                    if (attrib.name == "Autodesk:Is_Straight")
                    {

                        // bool.Parse accepts only true or false, so a value such as Yes or 1
                        // throws FormatException, and a null value throws at ToLower.
                        this.is_straight = bool.Parse(attrib.value.ToLower());


                    }
                    else if (attrib.name == "AD_Size")
                    {
                        this.ad_size = attrib.value;


                    }
                    else if (attrib.name=="Autodesk:Sync_Date")
                    {
                        // DateTime.Parse reads the text by the current culture's rules and throws
                        // FormatException on unparsable text.
                        this.sync_date = DateTime.Parse(attrib.value);
                    }
                    else if (attrib.name == "AD_UOM")
                    {
                        this.uom = attrib.value;
                        // The match is exact: uom Feet gives weight_uom Per Foot, while feet, Each
                        // or any other value gives lb.
                        if (this.uom == "Feet")
                        {
                            this.weight_uom = "Per Foot";
                        }
                        else
                        {
                            this.weight_uom = "lb";
                        }
                    }
                    else if(attrib.name=="AD_PriceList")
                    {
                        this.price_list = attrib.value;
                    }
                    else if(attrib.name=="AD_Ancillaries")
                    {
                        // Parsed the same way as is_straight, so any value other than true or
                        // false throws.
                        this.has_ancillaries=bool.Parse(attrib.value.ToLower());

                    }
                    else if(attrib.name=="AD_Parent")
                    {
                        this.parent=attrib.value;
                    }



                }
            }
            else
            {

                // With no attribute list, the item is marked not straight. When the list exists
                // but lacks Autodesk:Is_Straight, is_straight keeps its current value.
                this.is_straight = false;
            }
            // Example: quantities.entered 12.5 sets quantity, original_quantity and
            // initial_quantity all to 12.5.
            this.quantity = this.quantities.entered;
            this.original_quantity = this.quantity;
            this.initial_quantity = this.quantity;
            this.material_cost_code_name = this.job_cost.material_cost_code;
            // Only the exact string Yes gives true; yes, Y, null or anything else gives false.
            this.allow_substitutes = this.order_conditions.allow_substitutes == "Yes";



        }
    }
    /// <summary>
    /// Amounts from the quantities JSON object. original_quantity has no JsonProperty, so it maps
    /// by its own name, and SetNestedProperties does not use it.
    /// </summary>
    public class JobItemQuantities
    {
        [JsonProperty("entered")]
        public double entered { get; set; }

        public double original_quantity { get; set; }

        [JsonProperty("ordered")]
        public double ordered { get; set; }

        [JsonProperty("received")]
        public double received { get; set; }

        [JsonProperty("invoiced")]
        public double invoiced { get; set; }

        [JsonProperty("back_ordered")]
        public double back_ordered { get; set; }


    }

    /// <summary>
    /// SetNestedProperties copies material_cost_code to the item's material_cost_code_name; the
    /// other fields are only stored here.
    /// </summary>
    public class JobItemJobCost
    {
        [JsonProperty("phase_name")]
        public string phase_name { get; set; }

        [JsonProperty("material_cost_code")]
        public string material_cost_code { get; set; }

        [JsonProperty("labor_cost_code")]
        public string labor_cost_code { get; set; }

        [JsonProperty("category_name")]
        public string category_name { get; set; }


    }

    public class JobItemOrderConditions
    {
        [JsonProperty("allow_substitutes")]
        public string allow_substitutes { get; set; }

        [JsonProperty("order_lead_time")]
        public string order_lead_time { get; set; }

        [JsonProperty("order_by_date")]
        public string order_by_date { get; set; }


    }

    /// <summary>
    /// Of these fields, only system is copied onto the item by SetNestedProperties.
    /// </summary>
    public class JobItemWorkBreakdown
    {
        [JsonProperty("work_order_name")]
        public string work_order_name { get; set; }

        [JsonProperty("spool_name")]
        public string spool_name { get; set; }

        [JsonProperty("building_name")]
        public string building_name { get; set; }

        [JsonProperty("level")]
        public string level { get; set; }

        [JsonProperty("space")]
        public string space { get; set; }

        [JsonProperty("sub_space")]
        public string sub_space { get; set; }

        [JsonProperty("system")]
        public string system { get; set; }

        [JsonProperty("arch_symbol")]
        public string arch_symbol { get; set; }

        [JsonProperty("tag")]
        public string tag { get; set; }


    }

    /// <summary>
    /// wbs may be null, in which case SetNestedProperties reads none of the wbs names.
    /// </summary>
    public class JobItemDesign
    {
        [JsonProperty("model_name")]
        public string model_name { get; set; }

        [JsonProperty("model_file")]
        public string model_file { get; set; }

        [JsonProperty("drawing_number")]
        public string drawing_number { get; set; }

        [JsonProperty("drawing_name")]
        public string drawing_name { get; set; }

        [JsonProperty("wbs")]
        public List<JobItemDesignWbs> wbs { get; set; }


    }

    /// <summary>
    /// One name/value pair from design.wbs; SetNestedProperties reads the names Service Type,
    /// Spool, Source, Material and Zone.
    /// </summary>
    public class JobItemDesignWbs
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("value")]
        public string value { get; set; }


    }

    /// <summary>
    /// One name/value pair from attributes; values arrive as text even when SetNestedProperties
    /// parses them as bool or date.
    /// </summary>
    public class JobItemsAttribute
    {
        [JsonProperty("name")]
        public string name { get; set; }

        [JsonProperty("value")]
        public string value { get; set; }


    }

    /// <summary>
    /// Holds fields shared by a set of items, with the items themselves in items. No JSON names are
    /// declared, so Json.NET uses the property names.
    /// </summary>
    public class JobItemDetailViewGrouped
    {
        public bool selected { get; set; }
        public string hph_code { get; set; }
        public string org_item_id { get; set; }

        public string org_system_id { get; set; }

        public string mfr_part_number { get; set; }
        public string model_item_guid { get; set; }

        public string size { get; set; }
        public string description { get; set; }
        public string mfr_name { get; set; }
        public double weight { get; set; }

        public double quantity { get; set; }

        public double original_quantity { get; set; }

        public bool allow_substitutes { get; set; }

        public string material_cost_code { get; set; }

        public string service_type { get; set; }

        public bool is_straight { get; set; }

        public List<JobItemDetailView> items { get; set; }
    }
}
