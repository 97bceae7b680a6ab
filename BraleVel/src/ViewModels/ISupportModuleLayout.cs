using System.IO;

namespace BraleVel.ViewModels
{
    /// <summary>
    /// Implemented by a view model to support its layout saving and loading.
    /// </summary>
    public interface ISupportModuleLayout
    {
        /// <summary>
        /// Stores the UI layout to the specified stream.
        /// </summary>
        /// <param name="ms">The memory stream.</param>
        void SaveLayoutToStream(MemoryStream ms);
        /// <summary>
        /// Restores the UI layout from the specified stream.
        /// </summary>
        /// <param name="ms">The memory stream.</param>
        void RestoreLayoutFromStream(MemoryStream ms);
    }
}
