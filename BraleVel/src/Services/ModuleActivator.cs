/*
 * Creates module instances by reflection: the short type name is appended to the root namespace
 * with a dot, that type is looked up in the given assembly, and it is constructed either with no
 * arguments or with the view model as its sole constructor argument.
 */
using System;
using System.Reflection;

using DevExpress.Mvvm;

using BraleVel.Modules;

namespace BraleVel.Services {
    class ModuleActivator : IModuleActivator
    {
        Assembly moduleAssembly;
        string rootNamespace;

        public ModuleActivator(Assembly moduleAssembly, string rootNamespace)
        {
            this.moduleAssembly = moduleAssembly;
            this.rootNamespace = rootNamespace;
        }
        public object CreateModule(string moduleTypeName)
        {
            // For root namespace "A.Modules" and name "Dashboard", the looked-up type is
            // "A.Modules.Dashboard".
            return Activator.CreateInstance(moduleAssembly.GetType(rootNamespace + "." + moduleTypeName));
        }
        public object CreateModule(string moduleTypeName, object viewModel)
        {
            return Activator.CreateInstance(moduleAssembly.GetType(rootNamespace + "." + moduleTypeName), viewModel);
        }

    }
}
