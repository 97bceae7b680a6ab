/*
 * Resolves names, identifiers and related module types for each ModuleType value. Name and type
 * name are both the enum name, or null for Unknown. Only two types have fixed Guids. Main and
 * accordion lookups return the type unchanged.
 */
using System;

using DevExpress.Mvvm;

using BraleVel.Modules;

namespace BraleVel.Services {
    class ModuleTypesResolver : IModuleTypesResolver {

        public string GetName(ModuleType moduleType) {
            if(moduleType == ModuleType.Unknown)
                return null;
            return moduleType.ToString();
        }

        public string GetTypeName(ModuleType moduleType)
        {
            if (moduleType == ModuleType.Unknown)
                return null;
            return moduleType.ToString();
        }

        public Guid GetId(ModuleType moduleType)
        {
            switch (moduleType)
            {
                case ModuleType.AddinDashboard:
                    return new Guid("59F3C5DA-2139-4AB9-944B-7B047610B0F8");
                case ModuleType.ProjectDashboard:
                    return new Guid("930CDC7A-F920-4F29-BC87-AD255EE5B331");
                // Every other type, Unknown included, gets Guid.Empty, so those types cannot be
                // told apart by id.
                default:
                    return Guid.Empty;

            }
        }

        public ModuleType GetMainModuleType(ModuleType type)
        {
            return type;
        }

        public ModuleType GetAccordionModuleType(ModuleType type)
        {
            return type;
        }
    }
}
