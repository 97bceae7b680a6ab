/*
 * A module view that shows four buttons and routes each click to a command on its
 * ProfileSettingsViewModel through the DevExpress MVVM context. InitViewModel re-initialises the
 * view model on every call, but wires bindings and commands only on the first call.
 */
using BraleVel.ViewModels;

namespace BraleVel.Modules
{
    public partial class ProfileSettings : BaseModule
    {
        public ProfileSettingsViewModel ViewModel => mvvmContext.GetViewModel<ProfileSettingsViewModel>();
        private bool IsBindingInitialized;

        public ProfileSettings() : base(typeof(ProfileSettingsViewModel))
        {
            InitializeComponent();

            lblTitle.Text = "Profile Settings";
        }

        public override void InitViewModel()
        {
            ViewModel.Init();

            // InitBindings sets this flag, so later calls skip this block; without it, each call
            // would bind the button commands again.
            if (!IsBindingInitialized)
            {
                InitBindings();
                BindCommands();
            }
        }

        private void BindCommands()
        {
            mvvmContext.BindCommand<ProfileSettingsViewModel>(btnSyncCatalog,
                x => x.SyncCatalog());

            mvvmContext.BindCommand<ProfileSettingsViewModel>(btnSyncProfile,
                x => x.SyncProfileItems());

            mvvmContext.BindCommand<ProfileSettingsViewModel>(btnCloneProfile,
                x => x.CloneProfileItems());

            mvvmContext.BindCommand<ProfileSettingsViewModel>(btnSyncPriceLists,
                x => x.SyncPriceLists());
        }

        private void InitBindings()
        {
            mvvmContext.ViewModelType = typeof(ProfileSettingsViewModel);

            IsBindingInitialized = true;
        }
    }
}
