/*
 * Wires view models into the DevExpress MVVM parent and parameter model. CheckModuleViewModel
 * reads the old parent, delegates assignment to CheckViewModel, then notifies the module if the
 * parent changed.
 */
using BraleVel.Modules;

using DevExpress.Mvvm;


namespace BraleVel.Utils
{
    public static class ViewModelUtils
    {
        /// <summary>
        /// Returns default(TViewModel) when the object has no parent support; a parent of another
        /// type makes the cast throw.
        /// </summary>
        public static TViewModel GetParentViewModel<TViewModel>(object viewModel)
        {
            ISupportParentViewModel supportParentViewModel = viewModel as ISupportParentViewModel;
            if (supportParentViewModel != null)
                return (TViewModel)supportParentViewModel.ParentViewModel;
            return default(TViewModel);
        }
        public static void CheckModuleViewModel(object module, object parentViewModel, object parameter = null)
        {
            ISupportViewModel supportVM = module as ISupportViewModel;
            if (supportVM != null)
            {
                // The old parent must be captured before CheckViewModel overwrites it, or the
                // change test below could never see a difference.
                object oldParent = null;
                ISupportParentViewModel supportParent = supportVM.ViewModel as ISupportParentViewModel;
                if (supportParent != null)
                    oldParent = supportParent.ParentViewModel;
                CheckViewModel(supportVM.ViewModel, parentViewModel, parameter);
                // Reference comparison: ParentViewModelAttached fires only when the parent
                // changed, which includes a view model without parent support receiving a non-null
                // parent.
                if (oldParent != parentViewModel)
                    supportVM.ParentViewModelAttached();
            }
        }
        public static void CheckViewModel(object viewModel, object parentViewModel, object parameter = null)
        {
            ISupportParentViewModel supportParentViewModel = viewModel as ISupportParentViewModel;
            if (supportParentViewModel != null)
                supportParentViewModel.ParentViewModel = parentViewModel;
            ISupportParameter supportParameter = viewModel as ISupportParameter;
            // A null parameter leaves any existing Parameter untouched rather than clearing it.
            if (supportParameter != null && parameter != null)
                supportParameter.Parameter = parameter;
        }
    }
}
