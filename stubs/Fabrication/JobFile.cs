// Stand-in for the Autodesk Fabrication API (the CAD host cannot be had here): the JSON job file that holds the open job and its database in memory.
using System.Collections.ObjectModel;
using System.Reflection;
using Autodesk.Fabrication.DB;
using Autodesk.Fabrication.Results;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace Autodesk.Fabrication;

internal sealed class JobFile
{
    public string CurrentProfile { get; set; }
    public List<CustomJobDataStringValue> CustomData { get; set; } = new();
    public List<Item> Items { get; set; } = new();
    public List<ServiceType> ServiceTypes { get; set; } = new();
    public List<SupplierGroup> SupplierGroups { get; set; } = new();
    public List<ProductSupplier> Suppliers { get; set; } = new();
    public ObservableCollection<ProductDefinition> ProductDefinitions { get; set; } = new();

    internal static JobFile Current { get; private set; }

    private static string path;

    private static readonly JsonSerializerSettings Settings = new()
    {
        ContractResolver = new PrivateSetterResolver(),
        Converters = { new StringEnumConverter() },
        Formatting = Formatting.Indented
    };

    internal static void Open(string fileName)
    {
        Current = JsonConvert.DeserializeObject<JobFile>(File.ReadAllText(fileName), Settings);
        path = fileName;
    }

    // The whole job file is written, so any save also keeps the other unsaved changes.
    internal static ResultBase Write()
    {
        try
        {
            File.WriteAllText(path, JsonConvert.SerializeObject(Current, Settings));
            return new ResultBase(ResultStatus.OK);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            return new ResultBase(ResultStatus.Failed);
        }
    }

    // The API types expose read-only members with private setters; the file still fills them.
    private sealed class PrivateSetterResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (!property.Writable && member is PropertyInfo info && info.GetSetMethod(true) != null)
            {
                property.Writable = true;
            }
            return property;
        }
    }
}
