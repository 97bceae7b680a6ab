namespace BraneNo.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// The Back Order model.
    /// </summary>
    public class BackOrder
    {
    }
}
