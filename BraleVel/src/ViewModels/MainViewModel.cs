/*
 * Main view model of a DevExpress MVVM POCO application that runs against the Autodesk Fabrication
 * job. The static constructor registers application-wide services. The instance constructor then
 * registers module services, makes sure the job's custom-data entry for the job identifier exists,
 * sets the grid layout folder and calls Init to load configuration and log in. Module switching
 * flows from SelectModule into SelectedModuleType. The generated POCO setter then calls
 * OnSelectedModuleTypeChanged, which resolves the module through IModuleLocator and assigns
 * SelectedModule. That assignment in turn calls OnSelectedModuleChanged, which releases the
 * previous module and raises the module events.
 */
using System;
using System.Windows.Forms;
using BraleVel.Models;
using BraleVel.Modules;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using BraleVel.Services;
using BraleVel.Database;
using System.Windows.Forms.VisualStyles;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using System.Linq.Expressions;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Autodesk.Fabrication;
using Autodesk.Fabrication.DB;
using BraleVel.Utils;
using BraleVel.API;
using BraneNo;
using RestSharp;
using System.Net.Http;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSplashScreen;
using System.Reflection;

namespace BraleVel.ViewModels {
    [POCOViewModel]
    public partial class MainViewModel {
        /// <summary>
        /// Plain field rather than a virtual property, so changes to it raise no POCO change
        /// notification; Init clears it before Login runs.
        /// </summary>
        public List<Profile> Profiles = new List<Profile>();

        /// <summary>
        /// Runs once before the first instance is built, putting these services in the shared
        /// default container rather than in this instance's container.
        /// </summary>
        static MainViewModel() {
            ServiceContainer.Default.RegisterService(new ModuleResourceProvider());
            ServiceContainer.Default.RegisterService(new ModuleTypesResolver());
            ServiceContainer.Default.RegisterService(new ProcessExecutionService());
        }

        public MainViewModel(IMainModule module)
        {
            VersionString = "3.1.20";
            VersionNumber = 3120;

            Version = $"BraleVel v{VersionString}";

            // The activator searches the module's own assembly in the namespace "<module
            // namespace>.Modules", for example "App.Modules" when the module type lives in "App".
            Type moduleType = module.GetType();
            ((ISupportServices)this).ServiceContainer.RegisterService(new ModuleActivator(moduleType.Assembly, moduleType.Namespace + ".Modules"));
            ((ISupportServices)this).ServiceContainer.RegisterService(new ModuleLocator(((ISupportServices)this).ServiceContainer));
            ((ISupportServices)this).ServiceContainer.RegisterService(new ProcessExecutionService());

            RegisterAsRecipient();

            ////Init Guid
            var  jobCustomData = Autodesk.Fabrication.Job.Info.Custom;
           
            // Tracks the highest existing custom-data id so a new entry can take the next one, for
            // example ids 3, 7 and 5 give a new id of 8, and no entries give 1.
            var maxId = 0;
            var garrarenGuidExists = false;
                 
                try
                {
                    // The scan stops at the "GARRAREN Guid" entry, so maxId is complete only when no
                    // such entry exists, which is the only case that reads it.
                    foreach (var customData in jobCustomData)
                    {                       
                        var data = customData.Data;
                        if (data.Id > maxId)
                        {
                            maxId = data.Id;
                        }

                        // Exact, case-sensitive match on the description.
                        if (data.Description == "GARRAREN Guid")
                        {
                        var jobCustomDataStringValue = customData as CustomJobDataStringValue;

                            garrarenGuidExists = true;
                            // On the path that creates the entry instead, JobGuid is not assigned
                            // here.
                            JobGuid = jobCustomDataStringValue.Value;
                            break;
                        }
                    }

                    if (!garrarenGuidExists)
                    {
                        // The save is attempted only when the add reports OK; any other add status
                        // shows no message.
                        if (Autodesk.Fabrication.DB.Database.AddCustomJobData(maxId+1, CustomDataType.String, CustomDataAddMode.AddOrUpdateValue, "GARRAREN Guid", string.Empty).Status == Autodesk.Fabrication.Results.ResultStatus.OK)
                        {
                            if (Autodesk.Fabrication.DB.Database.SaveCustomData().Status == Autodesk.Fabrication.Results.ResultStatus.OK)
                            {
                                System.Windows.Forms.MessageBox.Show("Job Custom Data with description 'GARRAREN Guid' was saved to Fabrication Database",
                                            "Operation Succeeded", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("Job Custom Data with description 'GARRAREN Guid' added but failed to save to Fabrication Database",
                                                    "Operation Succeeded", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure anywhere in the scan or the add is only shown, and construction
                    // continues with the layout path and Init.
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Operation Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }

            // Ends with a separator so a layout file name can be appended directly.
            GridLayoutPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\GARRAREN\layouts\";

            Init();
        }

      
        public void RegisterAsRecipient() {
        }

        /// <summary>
        /// Computed on every read and has no change notification of its own.
        /// </summary>
        public ModuleType SelectedAccordionModuleType { get { return GetAccordionModuleType(SelectedModuleType); } }

        
        public ModuleType GetAccordionModuleType(ModuleType type) {
            return this.GetService<IModuleTypesResolver>().GetAccordionModuleType(type);
        }

        public event EventHandler ModuleAdded;
        public event EventHandler ModuleRemoved;
        public event EventHandler SelectedModuleTypeChanged;

        public event EventHandler SelectedModuleChanged;
        public event EventHandler CurrentTagChanged;

        #region Module selection handlers
        /// <summary>
        /// A failure while resolving the module is shown, and the previous module type is selected
        /// again with its module.
        /// </summary>
        protected virtual void OnSelectedModuleTypeChanged(ModuleType oldType) {
            try
            {
                // Assigning SelectedModule runs OnSelectedModuleChanged before the type-changed
                // event below, so its listeners already see the new module.
                SelectedModule = GetModule(SelectedModuleType);
                RaiseSelectedModuleTypeChanged();
            }
            catch (Exception ex)
            {
                MessageBoxService.ShowMessage(ex.GetBaseException().Message, "Error", MessageButton.OK, MessageIcon.Error);
                SelectedModuleType = oldType;
            }
           
        }
        private void RaiseSelectedModuleTypeChanged() {
            // Makes bound UI re-query whether the SelectModule command can run; the argument only
            // identifies the command.
            this.RaiseCanExecuteChanged(x => x.SelectModule(ModuleType.Unknown));
            if (SelectedModuleTypeChanged != null)
                SelectedModuleTypeChanged(this, EventArgs.Empty);
        }
        protected void OnCurrentTagChanged() {
            if (CurrentTagChanged != null)
                CurrentTagChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// ModuleRemoved is raised with the old module as sender and ModuleAdded with the new
        /// module as sender, while SelectedModuleChanged uses this view model.
        /// </summary>
        protected virtual void OnSelectedModuleChanged(object oldModule) {
            if (oldModule != null) {
                // The old module is released before any listener hears of the change.
                ConfigureRemovedModule(oldModule);

                if (ModuleRemoved != null)
                    ModuleRemoved(oldModule, EventArgs.Empty);
            }

            if (SelectedModuleChanged != null)
                SelectedModuleChanged(this, EventArgs.Empty);


            if (SelectedModule != null)
            {

                // Runs before ModuleAdded, so handlers of that event receive a module that has
                // already been checked.
                ViewModelUtils.CheckModuleViewModel(SelectedModule, this);

                if (ModuleAdded != null)
                    ModuleAdded(SelectedModule, EventArgs.Empty);
                
            }

        }

        #endregion

        
        /// <summary>
        /// Virtual auto-properties get change notification from the POCO-generated subclass.
        /// </summary>
        public virtual string JobGuid { get; set; }

        
        public virtual int RfqId { get; set; }

      
        public virtual ModuleType SelectedModuleType { get; set; }

        public virtual object SelectedModule { get; set; }

       

        public virtual object CurrentTag { get; set; }

        

        //Models
        public virtual LocalSettings LocalSettings { get; set; }
        public virtual CurrentUserInformation CurrentUserInformation { get; set; }

        public virtual BraneNo.BraneNoClient BraneNoClient { get; set; }

        public virtual bool Expired { get; set; }
        public virtual string LastLogin { get; set; }

        public virtual string Version { get; set; }
        public virtual string VersionString { get; set; }
        public virtual int VersionNumber { get; set; }
        
        public string GridLayoutPath { get; set; }
        
        public virtual string LoggedInUser { get; set; }
        public virtual string LastLoginDate { get; set; }
        public virtual string JobNumber { get; set; }
       
        public virtual string JobName { get; set; }


       

        /// <summary>
        /// Resolved on each access, so whichever message box service is registered at call time is
        /// used.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get { return this.GetService<IMessageBoxService>(); } }

        /// <summary>
        /// The Command attribute exposes this method as a generated command that takes the module
        /// type as its parameter.
        /// </summary>
        [Command()]
        public void SelectModule(ModuleType moduleType)
        {
            try
            {
                // The panel is shown even when the type is unchanged, and the finally block closes
                // it even if the setter throws.
                progressPanelHandle = AppProvider.ShowProgressPanel(AppProvider.MainForm);
                if (SelectedModuleType != moduleType)
                {
                    // This assignment starts the chain through OnSelectedModuleTypeChanged and
                    // OnSelectedModuleChanged while the panel is still visible.
                    SelectedModuleType = moduleType;
                }
            }
            finally
            {
                AppProvider.CloseProgressPanel(progressPanelHandle);
            }
        }


        [Command]
        public void ShowGarrarenWebsite() {
        }

        public object GetModule(ModuleType selectedModuleType) {
            return this.GetService<IModuleLocator>().GetModule(selectedModuleType);
        }


        /// <summary>
        /// Public entry for releasing a control, going through the same locator that
        /// ConfigureRemovedModule uses.
        /// </summary>
        public void ReleaseModule(Control module) {
            this.GetService<IModuleLocator>().ReleaseModule(module);
        }

        private void ConfigureRemovedModule(object oldModule) {
            this.GetService<IModuleLocator>().ReleaseModule(oldModule);
        }
        
        /// <summary>
        /// Builds a message such as "Error: [OldType=&gt;NewType", then a new line and "StartUp:"
        /// with the entry assembly path, keeping e as the inner exception.
        /// </summary>
        private void ThrowApplicationException(ModuleType oldType, Exception e) {

            Assembly assembly = Assembly.GetEntryAssembly();
            throw new ApplicationException("Error: [" + oldType.ToString() + "=>" + SelectedModuleType.ToString() + Environment.NewLine
                                                        + (assembly != null ? "StartUp:" + assembly.Location : string.Empty), e);
            }
        /// <summary>
        /// Held in a field between showing and closing the progress panel in SelectModule.
        /// </summary>
        private IOverlaySplashScreenHandle progressPanelHandle;


        private void Init()
        {
            // Runs outside the try, so an exception here is not shown by this method and
            // propagates out of the constructor.
            ApiClient.RootApiPath = DatabaseClient.GetConfigValue("RootApiPath");
          
            try
            {
                // The queries are loaded and Profiles is emptied before Login, and any exception
                // from these steps or from Login is shown as an error message instead of
                // propagating.
                DatabaseClient.LoadQueriesDictionary();
                Profiles.Clear();
                Login();
            }
            catch (Exception ex)
            {
                MessageBoxService.ShowMessage(ex.Message, "Error", MessageButton.OK, MessageIcon.Error);
            }

        }

       
    }
}
