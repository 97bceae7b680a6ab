/*
 * Supplies each module type's caption and its image URI, large or small.
 */
using BraleVel.Modules;

namespace BraleVel.Services
{
    public interface IModuleResourceProvider
    {
        string GetCaption(ModuleType moduleType);
        string GetModuleImageUri(ModuleType moduleType, bool smallImage = false);
    }
}
