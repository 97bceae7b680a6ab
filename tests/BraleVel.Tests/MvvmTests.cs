/*
 * Checks the DevExpress MVVM wiring of the main view model and the login view model. The first
 * test replaces the module locator in the main view model's service container with one that
 * records every request, to show that selecting the same module type again does not ask for it a
 * second time. The second binds the Login and Save commands to plain buttons and watches each
 * button's Enabled state follow the command as fields are filled in.
 */
using System.Dynamic;
using System.Windows.Forms;
using BraleVel.Modules;
using BraleVel.Services;
using BraleVel.ViewModels;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils.MVVM;
using Xunit;

namespace BraleVel.Tests;

public class MvvmTests
{
    [Fact]
    public void SelectingAModuleTypeAsksTheLocatorOnceAndTheSameTypeAgainNot()
    {
        var form = Addin.Start(signedIn: false);
        var locator = new CountingLocator();
        ((ISupportServices)form.ViewModel).ServiceContainer.RegisterService(locator);

        form.ViewModel.SelectModule(ModuleType.FabricationSettings);
        form.ViewModel.SelectModule(ModuleType.FabricationSettings);

        Assert.Equal(ModuleType.FabricationSettings, Assert.Single(locator.Asked));
        Assert.Equal(ModuleType.FabricationSettings, form.ViewModel.SelectedModuleType);
        // The UserControl the locator returned is the one placed on the form.
        Assert.True(form.Contains((Control)form.ViewModel.SelectedModule));
    }

    [Fact]
    public void LoginAndSaveCommandsFollowTheAccountFields()
    {
        Addin.Start(signedIn: false);
        var context = new MVVMContext { ViewModelType = typeof(LoginViewModel) };
        var login = new Button();
        var save = new Button();
        context.BindCommand<LoginViewModel>(login, x => x.Login());
        context.BindCommand<LoginViewModel>(save, x => x.Save());
        var viewModel = context.GetViewModel<LoginViewModel>();

        // Login stays disabled until both username and password are set. Save stays disabled until
        // an organization and an application are chosen.
        Assert.False(login.Enabled);
        viewModel.Username = "estimator@brale.test";
        Assert.False(login.Enabled);
        viewModel.Password = "brale-pass";
        Assert.True(login.Enabled);
        Assert.False(save.Enabled);
        viewModel.SelectedOrganization = new ExpandoObject();
        viewModel.SelectedApplication = new ExpandoObject();
        Assert.True(save.Enabled);
    }

    private class CountingLocator : IModuleLocator
    {
        public List<ModuleType> Asked { get; } = new();
        public object GetModule(ModuleType moduleType) { Asked.Add(moduleType); return new UserControl(); }
        /// <summary>
        /// Reporting no module as loaded means a selection can only be served through GetModule, so
        /// every request is recorded.
        /// </summary>
        public bool IsModuleLoaded(ModuleType moduleType) => false;
        public object CreateModule(ModuleType moduleType) => throw new NotSupportedException();
        public object GetModule(ModuleType moduleType, object viewModel) => throw new NotSupportedException();
        public object GetModule(ModuleType moduleType, long keyParameter) => throw new NotSupportedException();
        public void ReleaseModule(object module) { }
    }
}
