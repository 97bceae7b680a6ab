/*
 * Defines one row of a CSV export read or written through LINQtoCSV. On each property, the
 * CsvColumn Name gives the header text and FieldIndex sets the column's position. The indexes run
 * without gaps from 1 to 69. Most columns are strings, so numbers, dates or flags stored as text
 * must be formatted before assignment. The int, double, bool and nullable double columns are
 * converted by the library.
 */
using LINQtoCSV;

namespace BraleVel.Models
{
    /// <summary>
    /// FieldIndex sets column order, so a new column takes the next unused index to keep the
    /// existing columns in their positions.
    /// </summary>
    public class JobItemsExport
    {
        /// <summary>
        /// Property names differ from the headers, and the CSV uses only Name; for example,
        /// UniqueId appears under Item Globally Unique ID.
        /// </summary>
        [CsvColumn(Name = "Item Globally Unique ID", FieldIndex = 1)]
        public string UniqueId { get; set; }

        [CsvColumn(Name = "Code", FieldIndex = 2)]
        public string DatabaseId { get; set; }

        [CsvColumn(Name = "Item No", FieldIndex = 3)]
        public string Number { get; set; }

        [CsvColumn(Name = "Description", FieldIndex = 4)]
        public string Description { get; set; }

        [CsvColumn(Name = "Source", FieldIndex = 5)]
        public string SourceName { get; set; }

        [CsvColumn(Name = "Material", FieldIndex = 6)]
        public string Material { get; set; }

        [CsvColumn(Name = "Material1", FieldIndex = 7)]
        public string Material1 { get; set; }

        /// <summary>
        /// Weight is numeric here, unlike the string weight in JobItems.
        /// </summary>
        [CsvColumn(Name = "Weight", FieldIndex = 8)]
        public double Weight { get; set; }

        [CsvColumn(Name = "Size", FieldIndex = 9)]
        public string Size { get; set; }

        /// <summary>
        /// There are two quantity columns: Quantity under Qty/Length (ft) and Qty under Qty, each a
        /// separate property.
        /// </summary>
        [CsvColumn(Name = "Qty/Length (ft)", FieldIndex = 10)]
        public double Quantity { get; set; }

        [CsvColumn(Name = "Qty", FieldIndex = 11)]
        public double Qty { get; set; }

        [CsvColumn(Name = "Spool", FieldIndex = 12)]
        public string SpoolName { get; set; }

        [CsvColumn(Name = "Service", FieldIndex = 13)]
        public string Service { get; set; }

        [CsvColumn(Name = "Service Type", FieldIndex = 14)]
        public string ServiceType { get; set; }

        [CsvColumn(Name = "Section", FieldIndex = 15)]
        public string Section { get; set; }

        [CsvColumn(Name = "Drawing", FieldIndex = 16)]
        public string DrawingName { get; set; }

        [CsvColumn(Name = "Zone", FieldIndex = 17)]
        public string Zone { get; set; }

        /// <summary>
        /// Alternate is a double, unlike the text columns around it.
        /// </summary>
        [CsvColumn(Name = "Alternate", FieldIndex = 18)]
        public double Alternate { get; set; }

        [CsvColumn(Name = "Company", FieldIndex = 19)]
        public string Company { get; set; }

        [CsvColumn(Name = "Status", FieldIndex = 20)]
        public string Status { get; set; }

        [CsvColumn(Name = "Order", FieldIndex = 21)]
        public string Order { get; set; }

        [CsvColumn(Name = "Pallet", FieldIndex = 22)]
        public string Pallet { get; set; }

        [CsvColumn(Name = "E-Tag", FieldIndex = 23)]
        public string EquipmentTag { get; set; }

        [CsvColumn(Name = "Mfr Name", FieldIndex = 24)]
        public string MfrName { get; set; }

        [CsvColumn(Name = "Model Name", FieldIndex = 25)]
        public string ModelName { get; set; }

        [CsvColumn(Name = "Workorder", FieldIndex = 26)]
        public string Workorder { get; set; }

        [CsvColumn(Name = "Phase", FieldIndex = 27)]
        public string Phase { get; set; }

        [CsvColumn(Name = "Cost Code", FieldIndex = 28)]
        public string CostCode { get; set; }

        [CsvColumn(Name = "Garraren Project Item Id", FieldIndex = 29)]
        public string GarrarenProjectItemId { get; set; }

        /// <summary>
        /// Request Qty is text, unlike the numeric Quantity and Qty columns.
        /// </summary>
        [CsvColumn(Name = "Request Qty", FieldIndex = 30)]
        public string RequestQty { get; set; }

        /// <summary>
        /// Allow Substitutions is text, while JobItemDetailView.allow_substitutes and
        /// RFQItem.allow_substitutes are bool.
        /// </summary>
        [CsvColumn(Name = "Allow Substitutions", FieldIndex = 31)]
        public string AllowSubstitutions { get; set; }

        [CsvColumn(Name = "Order By Date", FieldIndex = 32)]
        public string OrderByDate { get; set; }

        [CsvColumn(Name = "Deliver By Date", FieldIndex = 33)]
        public string DeliverByDate { get; set; }

        [CsvColumn(Name = "Packaging Instructions", FieldIndex = 34)]
        public string PackagingInstructions { get; set; }

        [CsvColumn(Name = "Labeling Instructions", FieldIndex = 35)]
        public string LabelingInstructions { get; set; }

        [CsvColumn(Name = "Delivery Instructions", FieldIndex = 36)]
        public string DeliveryInstructions { get; set; }

        [CsvColumn(Name = "Deliver To Location", FieldIndex = 37)]
        public string DeliverToLocation { get; set; }

        [CsvColumn(Name = "Vendor Name", FieldIndex = 38)]
        public string VendorName { get; set; }

        [CsvColumn(Name = "Availability Type", FieldIndex = 39)]
        public string AvailabilityType { get; set; }

        [CsvColumn(Name = "Availability Location", FieldIndex = 40)]
        public string AvailabilityLocation { get; set; }

        [CsvColumn(Name = "Requisition Number", FieldIndex = 41)]
        public string RequisitionNumber { get; set; }

        [CsvColumn(Name = "Lead Time", FieldIndex = 42)]
        public string LeadTime { get; set; }

        [CsvColumn(Name = "Procurement Status", FieldIndex = 43)]
        public string ProcurementStatus { get; set; }


        /// <summary>
        /// CID is a non-nullable int, so an unassigned row still carries 0 in this column.
        /// </summary>
        [CsvColumn(Name = "CID", FieldIndex = 44)]
        public int CID { get; set; }

        [CsvColumn(Name = "Service Group", FieldIndex = 45)]
        public string ServiceGroup { get; set; }

        [CsvColumn(Name = "Spec Name", FieldIndex = 46)]
        public string SpecName { get; set; }

        [CsvColumn(Name = "GARRAREN Profile GUID", FieldIndex = 47)]
        public string GarrarenProfileGuid { get; set; }

        [CsvColumn(Name = "GARRAREN Project GUID", FieldIndex = 48)]
        public string GarrarenProjectGuid { get; set; }

        /// <summary>
        /// Sync Date is text, while JobItemDetailView.sync_date is a nullable DateTime, so the date
        /// must be turned into a string before assignment.
        /// </summary>
        [CsvColumn(Name = "Sync Date", FieldIndex = 49)]
        public string SyncDate { get; set; }

        [CsvColumn(Name = "GARRAREN Category GUID", FieldIndex = 50)]
        public string GarrarenCategoryGuid { get; set; }

        [CsvColumn(Name = "GARRAREN Labor Cost Code GUID", FieldIndex = 51)]
        public string GarrarenLaborCostCodeGuid { get; set; }

        [CsvColumn(Name = "Taxable", FieldIndex = 52)]
        public string Taxable { get; set; }

        [CsvColumn(Name = "Tax Group GARRAREN GUID", FieldIndex = 53)]
        public string TaxGroupGarrarenGuid { get; set; }

        [CsvColumn(Name = "IsDeleted", FieldIndex = 54)]
        public string IsDeleted { get; set; }

        [CsvColumn(Name = "Spec", FieldIndex = 55)]
        public string Spec { get; set; }

        [CsvColumn(Name = "Install Type", FieldIndex = 56)]
        public string InstallType { get; set; }

        [CsvColumn(Name = "Ancillaries", FieldIndex = 57)]
        public string Ancillaries { get; set; }

        [CsvColumn(Name = "Area", FieldIndex = 58)]
        public string Area { get; set; }

        /// <summary>
        /// IsStraight is a bool, so every row has a value, false by default.
        /// </summary>
        [CsvColumn(Name = "Is Straight", FieldIndex = 59)]
        public bool IsStraight { get; set; }

        [CsvColumn(Name = "Attributes", FieldIndex = 60)]
        public string Attributes { get; set; }

        /// <summary>
        /// The columns from here on are declared nullable. The double? amounts can hold no value
        /// instead of 0, and the string? columns are annotated as allowed to be null.
        /// </summary>
        [CsvColumn(Name = "HPH_Code", FieldIndex = 61)]
        public string? HPHCode { get; set; }

        [CsvColumn(Name="BP UOM",FieldIndex=62)]
        public string? BPUOM { get; set; }

        [CsvColumn(Name="BP Base",FieldIndex=63)]
        public double? BPBase { get; set; }

        [CsvColumn(Name="BP Multiplier",FieldIndex=64)]
        public double? BPMultiplier { get; set; }

        [CsvColumn(Name="BP Multiplier Code",FieldIndex=65)]
        public double? BPMultiplierCode { get; set; }

        [CsvColumn(Name="BP Unit Cost",FieldIndex=66)]
        public double? BPUnitCost { get; set; }

        [CsvColumn(Name="BP Source Type",FieldIndex=67)]
        public string? BPSourceType { get; set; }

        [CsvColumn(Name="BP Source Ref",FieldIndex=68)]
        public string? BPSourceRef { get; set; }

        [CsvColumn(Name="BP Source Name",FieldIndex=69)]
        public string? BPSourceName { get; set; }
    }
}
