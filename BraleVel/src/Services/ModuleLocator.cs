using System.Collections.Generic;
using System.Linq;

using DevExpress.Mvvm;

using BraleVel.Modules;

namespace BraleVel.Services
{
	/// <summary>
	/// Creates modules through the resolver and activator services and keeps one per ModuleType
	/// until it is released.
	/// </summary>
	public class ModuleLocator : IModuleLocator
	{
		IServiceContainer serviceContainer;
		/// <summary>
		/// Holds at most one module per ModuleType.
		/// </summary>
		Dictionary<ModuleType, object> modules = new Dictionary<ModuleType, object>();

		public ModuleLocator(IServiceContainer serviceContainer)
		{
			this.serviceContainer = serviceContainer;
		}

		public bool IsModuleLoaded(ModuleType moduleType)
		{
			return modules.ContainsKey(moduleType);
		}

		public object GetModule(ModuleType moduleType)
		{
			return GetModule(moduleType, () => CreateModule(moduleType));
		}

		public object CreateModule(ModuleType moduleType)
		{
			string typeName = serviceContainer.GetService<IModuleTypesResolver>().GetTypeName(moduleType);
			return typeName == null ? null : serviceContainer.GetService<IModuleActivator>().CreateModule(typeName);
		}

		public object GetModule(ModuleType moduleType, object viewModel)
		{
			string typeName = serviceContainer.GetService<IModuleTypesResolver>().GetTypeName(moduleType);
			// The view model is used only when the module is first created. A cached module is
			// returned as it is.
			return typeName == null ? null : GetModule(moduleType, () => serviceContainer.GetService<IModuleActivator>().CreateModule(typeName, viewModel));
		}

		public object GetModule(ModuleType moduleType, long keyParameter)
		{
			// keyParameter takes no part in the lookup, so every key gets the same cached module.
			return GetModule(moduleType);
		}

		public void ReleaseModule(object module)
		{
			// Keys are copied with ToList before removal, because the dictionary cannot change
			// while it is being enumerated. Every key that maps to this module is removed.
			foreach (var key in modules.Where(x => x.Value == module).Select(x => x.Key).ToList())
				modules.Remove(key);
		}

		object GetModule(ModuleType moduleType, System.Func<object> create)
		{
			// Unknown is never created or cached.
			if (moduleType == ModuleType.Unknown)
				return null;
			if (!modules.TryGetValue(moduleType, out object module))
			{
				module = create();
				// A null module is not cached, so a later call tries to create it again.
				if (module != null)
					modules[moduleType] = module;
			}
			return module;
		}
	}
}
