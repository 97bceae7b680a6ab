/*
 * Creates a module from its type name, optionally bound to a given view model.
 */
namespace BraleVel.Services
{
	public interface IModuleActivator
	{
		object CreateModule(string moduleTypeName);
		object CreateModule(string moduleTypeName, object viewModel);
	}
}
