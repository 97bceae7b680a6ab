// Stand-in for the Autodesk Fabrication API (the CAD host cannot be had here): the open job, its custom data and its items.
using System.Collections.ObjectModel;
using Autodesk.Fabrication.DB;
using Autodesk.Fabrication.Results;

namespace Autodesk.Fabrication;

public static class Job
{
    // The host's part: opens the job file; later saves write it back.
    public static void Load(string path) => JobFile.Open(path);

    public static JobInfo Info { get; } = new JobInfo();

    public static ReadOnlyCollection<Item> Items => JobFile.Current.Items.AsReadOnly();

    public static ResultBase Save() => JobFile.Write();
}

public class JobInfo
{
    /// <summary>
    /// Every entry here is a CustomJobDataStringValue, since the job file holds only those, while
    /// Fabrication also has integer and double custom job data.
    /// </summary>
    public ReadOnlyCollection<CustomJobData> Custom => JobFile.Current.CustomData.ToList<CustomJobData>().AsReadOnly();
}

public abstract class CustomJobData
{
    public CustomData Data { get; private set; }

    protected CustomJobData()
    {
    }

    protected CustomJobData(CustomData data)
    {
        Data = data;
    }
}

public class CustomJobDataStringValue : CustomJobData
{
    public string Value { get; set; }

    public CustomJobDataStringValue()
    {
    }

    internal CustomJobDataStringValue(CustomData data, string value) : base(data)
    {
        Value = value;
    }
}

public class Item
{
    public string UniqueId { get; private set; }
    public string DatabaseId { get; private set; }
    public string Name { get; private set; }
    public string SourceName { get; private set; }
    public string SpoolName { get; private set; }
    public string DrawingName { get; private set; }
    public string Zone { get; private set; }
    public string Order { get; private set; }
    public string Pallet { get; private set; }
    public string EquipmentTag { get; private set; }
    public double Weight { get; private set; }
    public double Quantity { get; private set; }
    public double Alternate { get; private set; }
    public int CID { get; private set; }
    public bool IsStraight { get; private set; }
    public Material Material { get; private set; }
    public ServiceType ServiceType { get; private set; }
    public Service Service { get; private set; }
    public Section Section { get; private set; }
    public ItemStatus Status { get; private set; }
    public Specification Specification { get; private set; }
    public PriceListBase PriceList { get; private set; }
    public ReadOnlyCollection<ItemDimensionBase> Dimensions { get; private set; } = Empty<ItemDimensionBase>();
    public ReadOnlyCollection<AncillaryUsage> Ancillaries { get; private set; } = Empty<AncillaryUsage>();

    private static ReadOnlyCollection<T> Empty<T>() => new List<T>().AsReadOnly();
}

public class ItemDimensionBase
{
    public string Name { get; private set; }
    // Inches.
    public double Value { get; private set; }
}

public class AncillaryUsage
{
    public string ProductId { get; private set; }
    public AncillaryType AncillaryType { get; private set; }
    // Inches.
    public double Length { get; private set; }
    public double Qty { get; private set; }
    public Ancillary Ancillary { get; private set; }
}

// SupportRod and AncillaryMaterial are the kinds the add-in names; Other stands for the rest.
public enum AncillaryType
{
    Other,
    SupportRod,
    AncillaryMaterial
}
