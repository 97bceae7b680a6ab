/*
 * Supplies display captions for module types: two types get fixed captions, Unknown gets null, and
 * every other type falls back to its enum name.
 */
using DevExpress.Mvvm;

using BraleVel.Modules;

#pragma warning disable 618

namespace BraleVel.Services
{
    class ModuleResourceProvider : IModuleResourceProvider
    {
        public string GetCaption(ModuleType moduleType)
        {
            switch (moduleType)
            {
                case ModuleType.Unknown:
                    return null;
                case ModuleType.AddinDashboard:
                    return "Dashboard";
                case ModuleType.AddinSettings:
                    return "Addin Settings";
                default:
                    return moduleType.ToString();
            }
        }

        /// <summary>
        /// No image is supplied for any module type, whichever size is requested.
        /// </summary>
        public string GetModuleImageUri(ModuleType moduleType, bool smallImage = false)
        {
            return null;
        }
    }
}
