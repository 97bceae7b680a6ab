/*
 * Backs the dashboard. Init loads applied and new catalog updates, the current job and user alerts
 * from the API, then raises change notifications so bindings refresh. Three commands write local
 * data to CSV, zip it and upload it. SyncCatalog builds one row per product definition on a
 * background task, while SyncProfileItems and CloneProfileItems build one row per price-list
 * product on the calling thread. Each command shows the shared progress panel, reports success or
 * the exception message in a message box, and closes the panel in finally.
 */
using BraleVel.API;
using BraleVel.Models;
using BraleVel.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LINQtoCSV;
using Autodesk.Fabrication.DB;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Text;
using DevExpress.XtraSplashScreen;
using BraleVel.Database;
using Ionic.Zip;

namespace BraleVel.ViewModels
{
    /// <summary>
    /// DevExpress POCO view model: a generated subclass makes the virtual properties raise change
    /// notifications, turns [Command] methods into commands, and uses each matching Can method as
    /// that command's can-execute check.
    /// </summary>
    [POCOViewModel]
    public class DashboardViewModel
    {
        /// <summary>
        /// Shared by all three commands. Each one overwrites it when it starts, and its finally
        /// closes whatever handle the field holds at that moment.
        /// </summary>
        private IOverlaySplashScreenHandle progressPanelHandle;
        protected IMessageBoxService MessageBoxService { get { return this.GetService<IMessageBoxService>(); } }

        /// <summary>
        /// Starts as an empty list so bindings see an empty list before Init runs. Init replaces it
        /// through the AppliedUpdates property.
        /// </summary>
        private List<CatalogUpdate> appliedUpdates = new List<CatalogUpdate>();
        private List<CatalogUpdate> newUpdates = new List<CatalogUpdate>();

        /// <summary>
        /// Protected, so instances come from the POCO-generated subclass. The main form must
        /// already exist. LocalSettings and CurrentUserInformation are the main view model's own
        /// objects, taken once here.
        /// </summary>
        protected DashboardViewModel()
        {
            MainViewModel = AppProvider.MainForm.ViewModel;
            LocalSettings = MainViewModel.LocalSettings;
            CurrentUserInformation = MainViewModel.CurrentUserInformation;
        }

        public void Init()
        {
            var queryParameters = new Dictionary<string, string>();
            queryParameters.Add("status", "APPLIED");
            // The configured path is formatted with the API token and application guid, and only
            // the rows of the response are kept.
            AppliedUpdates = ApiClient.GetWithModel<CatalogUpdate>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PriceUpdateListApiPath"), MainViewModel.LocalSettings.ApiToken, MainViewModel.LocalSettings.ApplicationGuid), queryParameters).rows;
            // Each update takes the applied value, first report and meta of its download with the
            // greatest applied value, but only if that value is greater than the update's own.
            // Example: update at 5 with downloads at 7 and 6 ends at 7 with the report of the
            // download at 7.
            foreach(CatalogUpdate update in AppliedUpdates)
            {
                foreach(CatalogUpdateDownload download in update.downloads)
                {
                    if (download.applied > update.applied)
                    {
                        update.applied = download.applied;
                        // A download without reports gets an empty Reports, so report is not left
                        // null when a download wins.
                        update.report = download.reports.Count > 0 ? download.reports[0] : new Reports();
                        update.meta = download.meta;
                    }
                }
            }
            // Newest applied first, using the applied values just adjusted.
            AppliedUpdates = AppliedUpdates.OrderByDescending(x => x.applied).ToList();

            // Cleared so the second request sends only status=NEW, not both statuses.
            queryParameters.Clear();
            queryParameters.Add("status", "NEW");
            NewUpdates = ApiClient.GetWithModel<CatalogUpdate>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PriceUpdateListApiPath"), MainViewModel.LocalSettings.ApiToken, MainViewModel.LocalSettings.ApplicationGuid), queryParameters).rows;
            // New updates are listed by published value, newest first.
            NewUpdates = NewUpdates.OrderByDescending(x => x.published).ToList();

            // The job is fetched only when a job guid is set. With no row back, Job stays null as
            // it does with no job guid.
            if(!string.IsNullOrEmpty(MainViewModel.JobGuid))
            {
                Job = ApiClient.GetWithModel<Job>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("GetJob"), MainViewModel.LocalSettings.ApiToken, MainViewModel.JobGuid), null).rows.FirstOrDefault();
            }

            // Alerts need only the token in their path.
            UserAlerts = ApiClient.GetWithModel<UserAlerts>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("UserAlertsListApiPath"), MainViewModel.LocalSettings.ApiToken), null).rows;

            // Init replaces whole objects, so every binding is told to re-read.
            this.RaisePropertiesChanged();
        }
        public virtual MainViewModel MainViewModel { get; set; }
        public virtual LocalSettings LocalSettings { get; set; }
        public virtual CurrentUserInformation CurrentUserInformation { get; set; }

        /// <summary>
        /// These read-through properties show the shared objects' current values. Bindings only
        /// pick up changes when a notification such as Init's is raised.
        /// </summary>
        public virtual string LoggedInUser { get { return LocalSettings.LoggedInUser; } }
        /// <summary>
        /// N0 adds group separators and no decimals, for example 12345 becomes "12,345" under an
        /// en-US culture.
        /// </summary>
        public virtual string DBItemsNo { get { return ProductDatabase.ProductDefinitions.Count.ToString("N0"); } }
        public virtual string DBProfileItemsNo { get { return CurrentUserInformation.CurrentProfileItemCount.ToString("N0"); } } 
        public virtual string DBProfileItemName { get { return CurrentUserInformation.CurrentProfileName; } }
        public virtual List<CatalogUpdate> AppliedUpdates { get { return appliedUpdates; } set { appliedUpdates = value; } }
        public virtual List<CatalogUpdate> NewUpdates { get { return newUpdates; } set { newUpdates = value; } }
        public virtual List<UserAlerts> UserAlerts { get; set; }
        public virtual Job Job { get; set; }

        /// <summary>
        /// Both flags feed CanSyncCatalog.
        /// </summary>
        public virtual bool GarrarenCatalogExists { get { return CurrentUserInformation.GarrarenCatalogExists; } }
        public virtual bool ShouldAllowGlobalSync { get { return CurrentUserInformation.ShouldAllowGlobalSync; } }

        /// <summary>
        /// async void, so callers cannot await it. Failures reach the catch below, including those
        /// rethrown from the awaited task.
        /// </summary>
        [Command]
        public async void SyncCatalog() 
        {
            progressPanelHandle = AppProvider.ShowProgressPanel(AppProvider.MainForm, null);

            try
            {
                // Random file name under the GARRAREN folder in roaming AppData. Nothing here
                // creates that folder, so it must already exist. The archive reuses this name with
                // ".zip" appended.
                string fileName = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\\GARRAREN\\{Guid.NewGuid()}.csv";
                // Read on the calling thread before the work moves to the thread pool. These are
                // supplier names used to locate columns.
                var supplierName = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.supplier_name;
                var upcCode = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.upc_code;
                var oemCode = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.oem_code;
                await Task.Run(delegate ()
                {
                    List<ProductDefinitionExport> exportItems = new List<ProductDefinitionExport>();
                    // Column positions are looked up once, on the first definition, and then used
                    // for every definition. Every definition's SupplierIds must therefore be in
                    // the same order.
                    int bratenexIndex = ProductDatabase.ProductDefinitions[0].SupplierIds.IndexOf(ProductDatabase.ProductDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == supplierName).FirstOrDefault());
                    int upcIndex = ProductDatabase.ProductDefinitions[0].SupplierIds.IndexOf(ProductDatabase.ProductDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == upcCode).FirstOrDefault());
                    int oemIndex = ProductDatabase.ProductDefinitions[0].SupplierIds.IndexOf(ProductDatabase.ProductDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == oemCode).FirstOrDefault());
                    // Only codes of this shape are kept. For example, "123AB4567" and "123AB4567C"
                    // pass, while "12AB4567" fails and is exported empty.
                    var rgx = new Regex("^[0-9]{3}[A-Z1,a-z ]{2}[0-9]{4}[A-Z,a-z]?$");
                    // Declared outside the loop and overwritten for each definition.
                    string bratenexCode = string.Empty;
                    // UPC must be 10 to 12 digits. For example, "012345678905" passes and "12345"
                    // becomes empty.
                    var upcRegex = new Regex("^[0-9]{10,12}$");
                    string upcIdString = string.Empty;
                    // ToList copies the definitions first, so the loop walks a snapshot.
                    ProductDatabase.ProductDefinitions.ToList().ForEach(delegate (ProductDefinition definition)
                    {
                        // The code comes from Id when id_as_hph_code is set, otherwise from
                        // the supplier column. An index of -1 means the column was not found.
                        bratenexCode = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.id_as_hph_code ? definition.Id : bratenexIndex >= 0 ? definition.SupplierIds[bratenexIndex].Id : string.Empty;
                        bratenexCode = rgx.IsMatch(bratenexCode) ? bratenexCode : string.Empty;
                        upcIdString = upcIndex >= 0 ? definition.SupplierIds[upcIndex].Id : string.Empty;
                        upcIdString = upcRegex.IsMatch(upcIdString) ? upcIdString : string.Empty;
                        // The same cleaned Id fills Id, ManufacturerCode and SystemCode below.
                        string id = definition.Id == "-" ? string.Empty : definition.Id;
                        string oemId = oemIndex >= 0 ? definition.SupplierIds[oemIndex].Id : string.Empty;
                        string oem = oemId == "-" ? string.Empty : oemId;
                        string groupName = definition.Group == null ? string.Empty : definition.Group.Name;
                        string group = groupName == "-" ? string.Empty : groupName;
                        // The "-" placeholder used by the Attributes comparisons.
                        string noDataMessage = "-";
                        // The Attributes string assigns each cleaned value back into the
                        // definition. For example, a ProductName of "-" becomes empty in the
                        // in-memory definition, not only in the export. The separators mix " | "
                        // and "|".
                        exportItems.Add(new ProductDefinitionExport()
                        {
                            HphCode = bratenexCode,
                            Id = id,
                            Manufacturer = (definition.Manufacturer == "-" ? string.Empty : definition.Manufacturer),
                            UPCCode = upcIdString,
                            ManufacturerCode = id,
                            SystemCode = id,
                            OEMCode = oem,
                            Description = (definition.Description == "-" ? string.Empty : definition.Description),
                            Size = (definition.Size == "-" ? string.Empty : definition.Size),
                            Group = group,
                            Material = (definition.Material == "-" ? string.Empty : definition.Material),
                            InstallType = (definition.InstallType == "-" ? string.Empty : definition.InstallType),
                            Line4Description = (definition.Description == "-" ? string.Empty : definition.Description),
                            Attributes = $"Autodesk ID:{id} | Product Name:{definition.ProductName = ((definition.ProductName == noDataMessage) ? string.Empty : definition.ProductName)} | Material:{definition.Material = ((definition.Material == noDataMessage) ? string.Empty : definition.Material)} | Specification:{definition.Specification = ((definition.Specification == noDataMessage) ? string.Empty : definition.Specification)}|Install Type:{definition.InstallType = ((definition.InstallType == noDataMessage) ? string.Empty : definition.InstallType)}|Source:{definition.Source = ((definition.Source == noDataMessage) ? string.Empty : definition.Source)}|Range:{definition.Range = ((definition.Range == noDataMessage) ? string.Empty : definition.Range)}|Finish:{definition.Finish = ((definition.Finish == noDataMessage) ? string.Empty : definition.Finish)}"
                        });
                    });
                    // Header row plus comma separator. UseFieldIndexForReadingData affects only
                    // reading. ASCII encoding writes any non-ASCII character as '?'.
                    CsvFileDescription outputFileDescription = new CsvFileDescription()
                    {
                        SeparatorChar = ',',
                        FirstLineHasColumnNames = true,
                        UseFieldIndexForReadingData = true,
                        TextEncoding = Encoding.ASCII
                    };
                    CsvContext cc = new CsvContext();
                    cc.Write(exportItems, fileName, outputFileDescription);

                    using (var zip = new ZipFile())
                    {
                        // An empty directory path puts the CSV at the archive root.
                        zip.AddFile(fileName, "");
                        // The archive sits next to the CSV. This command removes neither file.
                        zip.Save(fileName + ".zip");
                    }

                    var queryParameters = new Dictionary<string, string>();
                    queryParameters.Add("partner", "garraren");
                    // The catalog upload authenticates with username and password and tags the
                    // request with the garraren partner.
                    ApiClient.UploadFile(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostCatalogFile"), LocalSettings.CatalogReference), fileName + ".zip", LocalSettings.Username, LocalSettings.Password, queryParameters);
                });
                // After the await, execution returns to the captured context, so the message box
                // opens there.
                MessageBoxService.ShowMessage("Catalog was successfully synchronized", "Success", MessageButton.OK, MessageIcon.Information);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. Nothing is logged here.
                MessageBoxService.ShowMessage(ex.Message, "Error", MessageButton.OK, MessageIcon.Error);
            }
            finally
            {
                // Runs on success and failure alike, so the panel never stays open.
                AppProvider.CloseProgressPanel(progressPanelHandle);
            }
           
        }
        /// <summary>
        /// Enabled only when global sync is allowed, no catalog exists yet, and the user holds the
        /// sync permission.
        /// </summary>
        public bool CanSyncCatalog()
        {
            return ShouldAllowGlobalSync && !GarrarenCatalogExists && AppProvider.MainForm.ViewModel.HasPermission(LocalSettings.Username, "INITIATE_CATALOG_SYNC");
        }

        /// <summary>
        /// Runs entirely on the calling thread, so the UI waits until the upload returns.
        /// </summary>
        [Command]
        public void SyncProfileItems()
        {
            progressPanelHandle = AppProvider.ShowProgressPanel(AppProvider.MainForm, null);

            try
            {
                string fileName = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\\GARRAREN\\{Guid.NewGuid()}.csv";
                List<PriceProfileExport> profileItems = new List<PriceProfileExport>();
                // Walks supplier groups, then their product-type price lists, then each product,
                // adding one row per product. Each level is copied with ToList first.
                foreach (var supplierGroup in Autodesk.Fabrication.DB.Database.SupplierGroups.ToList())
                {                   
                    foreach (PriceListBase priceList in supplierGroup.PriceLists.Where(x => x.Type == TableType.Product).ToList())
                    {
                        foreach (var item in (priceList as PriceList).Products.ToList())
                        {
                            // Status maps "Active" to A, "Discontinued" to D and any other status
                            // to P. Price comes from the product's value, and the HPH code is left
                            // empty.
                            profileItems.Add(new PriceProfileExport()
                            {
                                SystemId = item.DatabaseId,
                                HphCode = string.Empty,
                                ManagedBy = string.Empty,
                                ActionType = "Profile Sync",
                                PriceType = "ESTIMATED",
                                Price = item.Value,
                                Status = item.Status.ToString() == "Active" ? "A" : item.Status.ToString() == "Discontinued" ? "D" : "P",
                                UOM = string.Empty,
                                PriceSource = "Fabrication Price List",
                                SourceName = "Fabrication Price List",
                                SourceNumber = "Fabrication Price List"
                            });
                        }
                    }
                }
               
                CsvFileDescription outputFileDescription = new CsvFileDescription()
                {
                    SeparatorChar = ',',
                    FirstLineHasColumnNames = true,
                    UseFieldIndexForReadingData = true,
                    TextEncoding = Encoding.ASCII
                };
                CsvContext cc = new CsvContext();
                cc.Write(profileItems, fileName, outputFileDescription);

                using (var zip = new ZipFile())
                {
                    zip.AddFile(fileName, "");
                    zip.Save(fileName + ".zip");
                }
                
                // The token goes in the path, and the credentials and current profile id go with
                // the form content. The CSV and zip stay on disk.
                ApiClient.UploadFileWithFormContent(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostProfileItemsFileAsync"), LocalSettings.ApiToken), fileName + ".zip", LocalSettings.Username, LocalSettings.Password, CurrentUserInformation.CurrentProfileId, null);
                MessageBoxService.ShowMessage("Profile Prices exported successfully", "Success", MessageButton.OK, MessageIcon.Information);
            }
            catch(Exception ex)
            {
                MessageBoxService.ShowMessage(ex.Message, "Error", MessageButton.OK, MessageIcon.Error);
            }
            finally
            {
                AppProvider.CloseProgressPanel(progressPanelHandle);
            }
        }
        public bool CanSyncProfileItems()
        {
            // Gated only by the profile-sync permission.
            return AppProvider.MainForm.ViewModel.HasPermission(LocalSettings.Username, "INITIATE_PROFILE_ITEMS_SYNC");
        }

        /// <summary>
        /// Same export as SyncProfileItems, except that each row sets MfrList to 0 and the
        /// temporary files are deleted after upload.
        /// </summary>
        [Command]
        public void CloneProfileItems()
        {
            progressPanelHandle = AppProvider.ShowProgressPanel(AppProvider.MainForm, null);

            try
            {
                string fileName = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\\GARRAREN\\{Guid.NewGuid()}.csv";
                List<PriceProfileExport> profileItems = new List<PriceProfileExport>();
                foreach (var supplierGroup in Autodesk.Fabrication.DB.Database.SupplierGroups.ToList())
                {

                    foreach (PriceListBase priceList in supplierGroup.PriceLists.Where(x => x.Type == TableType.Product).ToList())
                    {
                        foreach (var item in (priceList as PriceList).Products.ToList())
                        {
                            profileItems.Add(new PriceProfileExport()
                            {
                                SystemId = item.DatabaseId,
                                HphCode = string.Empty,
                                ManagedBy = string.Empty,
                                ActionType = "Profile Sync",
                                PriceType = "ESTIMATED",
                                Price = item.Value,
                                Status = item.Status.ToString() == "Active" ? "A" : item.Status.ToString() == "Discontinued" ? "D" : "P",
                                UOM = string.Empty,
                                PriceSource = "Fabrication Price List",
                                SourceName = "Fabrication Price List",
                                SourceNumber = "Fabrication Price List",
                                MfrList = 0
                            });
                        }
                    }
                }

                CsvFileDescription outputFileDescription = new CsvFileDescription()
                {
                    SeparatorChar = ',',
                    FirstLineHasColumnNames = true,
                    UseFieldIndexForReadingData = true,
                    TextEncoding = Encoding.ASCII
                };
                CsvContext cc = new CsvContext();
                cc.Write(profileItems, fileName, outputFileDescription);

                using (var zip = new ZipFile())
                {
                    zip.AddFile(fileName, "");
                    zip.Save(fileName + ".zip");
                }

                ApiClient.UploadFileWithFormContent(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PostProfileItemsFileAsync"), LocalSettings.ApiToken), fileName + ".zip", LocalSettings.Username, LocalSettings.Password, CurrentUserInformation.CurrentProfileId, null);
                // Deletion runs only after the upload returns. An exception skips straight to the
                // catch and leaves both files in place.
                if(File.Exists(fileName)) { File.Delete(fileName); }
                if (File.Exists(fileName + ".zip")) { File.Delete(fileName + ".zip"); }
                MessageBoxService.ShowMessage("Profile Prices exported successfully", "Success", MessageButton.OK, MessageIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBoxService.ShowMessage(ex.Message, "Error", MessageButton.OK, MessageIcon.Error);
            }
            finally
            {
                AppProvider.CloseProgressPanel(progressPanelHandle);
            }
        }
        public bool CanCloneProfileItems()
        {
            // Always enabled.
            return true;
        }

    }
}
