/*
 * Column layouts for two CSV files handled through LINQtoCSV. ProductDefinitionExport describes a
 * product by its identifiers, sizes and dimensions, three prices with units and eight descriptive
 * lines. PriceProfileExport describes one price entry with its source and dates. Each CsvColumn
 * gives the header text and a FieldIndex that sets column order, so header names and property
 * names can differ. Most fields are strings, so values such as weights, dimensions and dates pass
 * through as text; only the price fields and MfrList are numeric and are converted by the library.
 */
using System;
using System.Collections.Generic;
using LINQtoCSV;

namespace BraleVel.Models
{
    public class ProductDefinitionExport
    {
        /// <summary>
        /// Indexes here run 1 to 35 with no gaps; columns are ordered by this number, not by where
        /// the property sits in the class.
        /// </summary>
        [CsvColumn(Name = "HPH Code", FieldIndex = 1)]
        public string HphCode { get; set; }
        /// <summary>
        /// The header Unique Key maps to Id. When the file description says the first line has
        /// column names, the library matches columns by this Name, so renaming the property is
        /// harmless but changing Name alters the file format.
        /// </summary>
        [CsvColumn(Name = "Unique Key", FieldIndex = 2)]
        public string Id { get; set; }
        [CsvColumn(Name = "Mfr Name", FieldIndex = 3)]
        public string Manufacturer { get; set; }
        [CsvColumn(Name = "UPC", FieldIndex = 4)]
        public string UPCCode { get; set; }
        [CsvColumn(Name = "Part Number", FieldIndex = 5)]
        public string ManufacturerCode { get; set; }
        [CsvColumn(Name = "System ID", FieldIndex = 6)]
        public string SystemCode { get; set; }
        [CsvColumn(Name = "Mfr Catalog", FieldIndex = 7)]
        public string OEMCode { get; set; }
        [CsvColumn(Name = "Description", FieldIndex = 8)]
        public string Description { get; set; }
        [CsvColumn(Name = "Size", FieldIndex = 9)]
        public string Size { get; set; }
        [CsvColumn(Name = "Size UOM", FieldIndex = 10)]
        public string SizeUOM { get; set; }
        /// <summary>
        /// Weight and the dimension fields that follow are strings, so values keep their exact text
        /// and no number check happens here.
        /// </summary>
        [CsvColumn(Name = "Weight", FieldIndex = 11)]
        public string Weight { get; set; }
        [CsvColumn(Name = "Weight UOM", FieldIndex = 12)]
        public string WeightUOM { get; set; }
        [CsvColumn(Name = "Height", FieldIndex = 13)]
        public string Height { get; set; }
        [CsvColumn(Name = "Width", FieldIndex = 14)]
        public string Width { get; set; }
        [CsvColumn(Name = "Depth", FieldIndex = 15)]
        public string Depth { get; set; }
        [CsvColumn(Name = "Cube", FieldIndex = 16)]
        public string Cube { get; set; }
        [CsvColumn(Name = "Dimension UOM", FieldIndex = 17)]
        public string DimensionUOM { get; set; }
        [CsvColumn(Name = "Cost Code", FieldIndex = 18)]
        public string CostCode { get; set; }
        /// <summary>
        /// Prices are decimal, so the library parses them into exact base-ten values using the
        /// culture set in the file description.
        /// </summary>
        [CsvColumn(Name = "Buy Price", FieldIndex = 19)]
        public decimal BuyPrice { get; set; }
        [CsvColumn(Name = "Est Price", FieldIndex = 20)]
        public decimal EstPrice { get; set; }
        [CsvColumn(Name = "Sell Price", FieldIndex = 21)]
        public decimal SellPrice { get; set; }
        [CsvColumn(Name = "Line 1", FieldIndex = 22)]
        public string Group { get; set; }
        [CsvColumn(Name = "Line 2", FieldIndex = 23)]
        public string Material { get; set; }
        [CsvColumn(Name = "Line 3", FieldIndex = 24)]
        public string InstallType { get; set; }
        [CsvColumn(Name = "Line 4", FieldIndex = 25)]
        public string Line4Description { get; set; }
        [CsvColumn(Name = "Line 5", FieldIndex = 26)]
        public string Line5 { get; set; }
        [CsvColumn(Name = "Line 6", FieldIndex = 27)]
        public string Line6 { get; set; }
        [CsvColumn(Name = "Line 7", FieldIndex = 28)]
        public string Line7 { get; set; }
        [CsvColumn(Name = "Line 8", FieldIndex = 29)]
        public string Line8 { get; set; }
        [CsvColumn(Name = "SubCategory Guid", FieldIndex = 30)]
        public string SubCategoryGuid { get; set; }
        [CsvColumn(Name = "Buy Price UOM", FieldIndex = 31)]
        public string BuyPriceUOM { get; set; }
        [CsvColumn(Name = "Est Price UOM", FieldIndex = 32)]
        public string EstPriceUOM { get; set; }
        [CsvColumn(Name = "Sell Price UOM", FieldIndex = 33)]
        public string SellPriceUOM { get; set; }
        [CsvColumn(Name = "Package Status", FieldIndex = 34)]
        public string PackageStatus { get; set; }
        /// <summary>
        /// All attributes share one string cell, and this class does no splitting of it.
        /// </summary>
        [CsvColumn(Name = "Attributes", FieldIndex = 35)]
        public string Attributes { get; set; }
    }

    public class PriceProfileExport
    {
        /// <summary>
        /// Spelled System Id here but System ID in ProductDefinitionExport, and HphCode here but
        /// HPH Code there, so the two files use different header text for the same kind of value.
        /// </summary>
        [CsvColumn(Name = "System Id", FieldIndex = 1)]
        public string SystemId { get; set; }
        [CsvColumn(Name = "HphCode", FieldIndex = 2)]
        public string HphCode { get; set; }
        [CsvColumn(Name = "Managed By", FieldIndex = 3)]
        public string ManagedBy { get; set; }
        [CsvColumn(Name = "Action Type", FieldIndex = 4)]
        public string ActionType { get; set; }
        [CsvColumn(Name = "Price Type", FieldIndex = 5)]
        public string PriceType { get; set; }
        /// <summary>
        /// Price is a double here but decimal in ProductDefinitionExport, so a value such as 0.1 is
        /// stored exactly there but only approximately here.
        /// </summary>
        [CsvColumn(Name = "Price", FieldIndex = 6)]
        public double Price { get; set; }
        [CsvColumn(Name = "Status", FieldIndex = 7)]
        public string Status { get; set; }
        [CsvColumn(Name = "UOM", FieldIndex = 8)]
        public string UOM { get; set; }
        [CsvColumn(Name = "Price Source", FieldIndex = 9)]
        public string PriceSource { get; set; }
        [CsvColumn(Name = "Source Name", FieldIndex = 10)]
        public string SourceName { get; set; }
        [CsvColumn(Name = "Source Number", FieldIndex = 11)]
        public string SourceNumber { get; set; }
        /// <summary>
        /// Dates stay as text, so their format is whatever the CSV holds and no date parsing
        /// happens here.
        /// </summary>
        [CsvColumn(Name = "Effective Date", FieldIndex = 12)]
        public string EffectiveDate { get; set; }
        [CsvColumn(Name = "Expiration Date", FieldIndex = 13)]
        public string ExpirationDate { get; set; }
        /// <summary>
        /// An int column, so the library must parse a whole number from the cell.
        /// </summary>
        [CsvColumn(Name = "Mfr List", FieldIndex = 14)]
        public int MfrList { get; set; }
    }
}
