/*
 * Lets an implementer expose its view model and react when its parent view model is attached.
 */
namespace BraleVel.Modules
{
	public interface ISupportViewModel
	{
		object ViewModel { get; }
		void ParentViewModelAttached();
	}
}
