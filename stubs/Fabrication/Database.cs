// Stand-in for the Autodesk Fabrication API (the CAD host cannot be had here): the database (custom data, service types, supplier groups, price lists) and the product database.
using System.Collections.ObjectModel;
using Autodesk.Fabrication.Results;
using Newtonsoft.Json;

namespace Autodesk.Fabrication.DB;

public static class Database
{
    public static ReadOnlyCollection<ServiceType> ServiceTypes => JobFile.Current.ServiceTypes.AsReadOnly();

    public static ReadOnlyCollection<SupplierGroup> SupplierGroups => JobFile.Current.SupplierGroups.AsReadOnly();

    // A new id adds a string entry to the open job; a known id takes the new value.
    public static ResultBase AddCustomJobData(int id, CustomDataType type, CustomDataAddMode mode, string description, string value)
    {
        var custom = JobFile.Current.CustomData;
        var existing = custom.FirstOrDefault(x => x.Data.Id == id);
        if (existing != null)
        {
            existing.Value = value;
        }
        else
        {
            custom.Add(new CustomJobDataStringValue(new CustomData(id, description), value));
        }
        return new ResultBase(ResultStatus.OK);
    }

    /// <summary>
    /// Both saves are the same call here and write the one job file, while Fabrication saves custom
    /// data and product costs as separate parts of its database.
    /// </summary>
    public static ResultBase SaveCustomData() => JobFile.Write();

    public static ResultBase SaveProductCosts() => JobFile.Write();
}

public enum CustomDataType
{
    String
}

public enum CustomDataAddMode
{
    AddOrUpdateValue
}

public class CustomData
{
    public int Id { get; private set; }
    public string Description { get; private set; }

    public CustomData()
    {
    }

    internal CustomData(int id, string description)
    {
        Id = id;
        Description = description;
    }
}

public class SupplierGroup
{
    public string Name { get; private set; }

    // Every list of the group is a PriceList, whatever its Type.
    [JsonProperty("PriceLists")]
    private List<PriceList> priceLists = new();

    [JsonIgnore]
    public ReadOnlyCollection<PriceListBase> PriceLists => priceLists.ToList<PriceListBase>().AsReadOnly();
}

public enum TableType
{
    PriceList,
    Product
}

public class PriceListBase
{
    public string Name { get; private set; }
    public TableType Type { get; private set; }
}

public class PriceList : PriceListBase
{
    public ReadOnlyCollection<ProductEntry> Products { get; private set; } = new List<ProductEntry>().AsReadOnly();
}

public class ProductEntry
{
    public string DatabaseId { get; private set; }
    public double Value { get; set; }
    public DateTime Date { get; set; }
    public ProductEntryStatus Status { get; set; }
}

public enum ProductEntryStatus
{
    Active,
    Discontinued,
    PriceOnApplication
}

public static class ProductDatabase
{
    public static ObservableCollection<ProductDefinition> ProductDefinitions => JobFile.Current.ProductDefinitions;

    public static ReadOnlyCollection<ProductSupplier> Suppliers => JobFile.Current.Suppliers.AsReadOnly();
}

public class ProductDefinition
{
    public string Id { get; private set; }
    public string Manufacturer { get; private set; }
    public string Description { get; private set; }
    public string Size { get; private set; }
    public string Material { get; set; }
    public string InstallType { get; set; }
    public string ProductName { get; set; }
    public string Specification { get; set; }
    public string Source { get; set; }
    public string Range { get; set; }
    public string Finish { get; set; }
    public ProductGroup Group { get; private set; }
    public ReadOnlyCollection<ProductSupplierId> SupplierIds { get; private set; } = new List<ProductSupplierId>().AsReadOnly();
}

public class ProductGroup
{
    public string Name { get; private set; }
}

public class ProductSupplier
{
    public string Name { get; private set; }
}

public class ProductSupplierId
{
    // The supplier's name in the job file, one of ProductDatabase.Suppliers.
    [JsonProperty("Supplier")]
    private string supplier;

    [JsonIgnore]
    public ProductSupplier ProductSupplier => ProductDatabase.Suppliers.FirstOrDefault(x => x.Name == supplier);

    public string Id { get; private set; }
}

public class ServiceType
{
    public string Name { get; private set; }
}

public class CustomType
{
    public string Name { get; private set; }
}

public class Service : CustomType
{
    public string Group { get; private set; }
}

public class Material
{
    public string Name { get; private set; }
    public string Abreviation { get; private set; }
}

public class Section
{
    public string Description { get; private set; }
}

public class ItemStatus
{
    public string Name { get; private set; }
}

public class Specification
{
    public string Name { get; private set; }
}

public class Ancillary
{
    public string Description { get; private set; }
}
