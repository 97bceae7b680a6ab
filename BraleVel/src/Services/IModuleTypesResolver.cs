/*
 * Maps a module type to its name, type name and GUID, and to its related main and accordion module
 * types.
 */
using BraleVel.Modules;
using System;

namespace BraleVel.Services
{
	public interface IModuleTypesResolver
	{
		string GetName(ModuleType moduleType);
		string GetTypeName(ModuleType moduleType);
		Guid GetId(ModuleType moduleType);
		ModuleType GetMainModuleType(ModuleType type);
		ModuleType GetAccordionModuleType(ModuleType type);
	}
}
