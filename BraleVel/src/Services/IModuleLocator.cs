/*
 * Checks, gets, creates and releases modules by ModuleType, optionally passing a view model or a
 * numeric key.
 */
using BraleVel.Modules;

namespace BraleVel.Services
{
	public interface IModuleLocator
	{
		bool IsModuleLoaded(ModuleType moduleType);
		object GetModule(ModuleType moduleType);
		object CreateModule(ModuleType moduleType);
		object GetModule(ModuleType moduleType, object viewModel);
		object GetModule(ModuleType moduleType, long keyParameter);
		void ReleaseModule(object module);
	}
}
