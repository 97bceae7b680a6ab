/*
 * Exports data from the open Fabrication database to the GARRAREN service as zipped CSV uploads,
 * driven by DevExpress POCO commands bound to the profile settings view. The export commands share
 * one path: show the shared progress panel, turn database rows into export records, write them to
 * a GUID-named CSV under the roaming GARRAREN folder, zip it beside itself, then upload the zip
 * with LocalSettings credentials. SyncCatalog builds and uploads on a worker thread, while the
 * profile commands run on the caller's thread. SyncPriceLists instead copies price lists into a
 * temporary store through the database client, one supplier group at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using LINQtoCSV;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.DataAnnotations;
using Autodesk.Fabrication.DB;
using DevExpress.XtraSplashScreen;
using Ionic.Zip;
using BraleVel.Utils;

namespace BraleVel.ViewModels
{
    using Models;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
   

    /// <summary>
    /// DevExpress builds a runtime subclass of this class, which is why the constructor is
    /// protected and the properties are virtual; each [Command] method becomes a bindable command
    /// whose matching Can method supplies its enabled state.
    /// </summary>
    [POCOViewModel]
    public class ProfileSettingsViewModel
    {
        /// <summary>
        /// Shared by every command: each command stores a new handle here when it shows the panel,
        /// and its finally block closes whatever handle is stored at that moment.
        /// </summary>
        private IOverlaySplashScreenHandle progressPanelHandle;
        protected IMessageBoxService MessageBoxService
        {
            // Resolved through DevExpress GetService on each access, from the services registered
            // for the bound view, rather than held in a field.
            get { return this.GetService<IMessageBoxService>(); }
        }
        public virtual MainViewModel MainViewModel { get; set; }
        public virtual LocalSettings LocalSettings { get; set; }
        public virtual CurrentUserInformation CurrentUserInformation { get; set; }

        /// <summary>
        /// Fixed values that the view can bind to; nothing in this class changes them.
        /// </summary>
        public virtual bool GarrarenCatalogExists => false;

        public virtual bool ShouldAllowGlobalSync => true;

        /// <summary>
        /// Captures the main form's view model and its settings once at construction; the profile
        /// commands read LocalSettings and CurrentUserInformation through these references, while
        /// SyncCatalog reads the supplier settings straight from AppProvider.
        /// </summary>
        protected ProfileSettingsViewModel()
        {
            this.MainViewModel = AppProvider.MainForm.ViewModel;
            LocalSettings = AppProvider.MainForm.ViewModel.LocalSettings;
            CurrentUserInformation = AppProvider.MainForm.ViewModel.CurrentUserInformation;
        }

        public void Init()
        {
        }

        /// <summary>
        /// Declared async void so the command can await the worker task; an exception thrown inside
        /// Task.Run resurfaces at the await and lands in the catch below, and the code after the
        /// await resumes on the captured context to show the message box.
        /// </summary>
        [Command()]
        public async void SyncCatalog()
        {
            //Initialize Progress Panel
            progressPanelHandle = AppProvider.ShowProgressPanel(AppProvider.MainForm, null);
            try
            {
                // A new GUID per run keeps exports from overwriting each other; the GARRAREN folder
                // under the roaming profile has to exist before the CSV is written.
                string fileName = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\\GARRAREN\\{Guid.NewGuid()}.csv";
                // The three supplier names are read before Task.Run, so the worker closure
                // captures these strings instead of reading the settings from the background
                // thread.
                string supplierName = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.supplier_name;
                string upcCode = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.upc_code;
                string oemCode = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.oem_code;
                await Task.Run(() =>
                {
                    List<ProductDefinitionExport> records = new List<ProductDefinitionExport>();
                    var productDefinitions = ProductDatabase.ProductDefinitions;
                    

                    //Get Indexes for SupplierIds
                    int hphCodeIndex = productDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == supplierName).FirstOrDefault() == null ? -1 : productDefinitions[0].SupplierIds.IndexOf(productDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == supplierName).First());
                    int upcCodeIndex = productDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == upcCode).FirstOrDefault() == null ? -1 : productDefinitions[0].SupplierIds.IndexOf(productDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == upcCode).First());
                    int oemCodeIndex = productDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == oemCode).FirstOrDefault() == null ? -1 : productDefinitions[0].SupplierIds.IndexOf(productDefinitions[0].SupplierIds.Where(x => x.ProductSupplier.Name == oemCode).First());
                    // Accepts three digits, two characters from letters, space, comma or the digit
                    // 1, four digits, then an optional letter or comma: 123AB4567 and 123AB4567C
                    // pass, while 12AB4567 fails.
                    Regex HPHRegex = new Regex(@"^[0-9]{3}[A-Z1,a-z ]{2}[0-9]{4}[A-Z,a-z]?$");
                    string hphCode = string.Empty;
                    // Ten to twelve digits only: 012345678905 passes, while a 13-digit value or
                    // one with letters is blanked.
                    Regex UPCRegex = new Regex(@"^[0-9]{10,12}$");
                    string upc = string.Empty;

                    foreach (var item in productDefinitions.ToList())
                    {
                        // An index of -1 means the supplier named in the settings is absent, and
                        // its code is skipped.
                        hphCode = AppProvider.MainForm.ViewModel.CurrentUserInformation.Settings.id_as_hph_code ? item.Id : hphCodeIndex >= 0 ? item.SupplierIds[hphCodeIndex].Id : string.Empty;
                        // When id_as_hph_code is set, the definition's own Id is tested instead of
                        // a supplier code; either way a value failing HPHRegex is exported as
                        // empty, and the row is still written.
                        hphCode = HPHRegex.IsMatch(hphCode) ? hphCode : string.Empty;
                        upc = upcCodeIndex >= 0 ? item.SupplierIds[upcCodeIndex].Id : string.Empty;
                        upc = UPCRegex.IsMatch(upc) ? upc : string.Empty;
                        // A dash marks missing data in these definitions and is turned into an
                        // empty string for every exported field; the same siemensId fills Id,
                        // ManufacturerCode and SystemCode.
                        string siemensId = item.Id == "-" ? string.Empty : item.Id;
                        string oem = oemCodeIndex >= 0 ? item.SupplierIds[oemCodeIndex].Id : string.Empty;
                        oem = oem == "-" ? string.Empty : oem;
                        // Group may be null, so its name is read only when a group is present.
                        string group = item.Group == null ? string.Empty : item.Group.Name;
                        group = group == "-" ? string.Empty : group;

                        var noDataMessage = "-";
                        // Each assignment inside the Attributes string writes the cleaned value
                        // back onto the definition itself, so after this loop ProductName,
                        // Material, Specification, InstallType, Source, Range and Finish no longer
                        // hold the dash on those in-memory definitions. Attributes joins these
                        // values as label:value pairs separated by pipes.
                        var record = new ProductDefinitionExport()
                        {
                            HphCode = hphCode,
                            Id = siemensId,
                            Manufacturer = item.Manufacturer == noDataMessage ? string.Empty : item.Manufacturer,
                            UPCCode = upc,
                            ManufacturerCode = siemensId,
                            SystemCode = siemensId,
                            OEMCode = oem,
                            Size = item.Size == noDataMessage ? string.Empty : item.Size,
                            Group = group,
                            Material = item.Material == noDataMessage ? string.Empty : item.Material,
                            InstallType = item.InstallType == noDataMessage ? string.Empty : item.InstallType,
                            Line4Description = item.Description == noDataMessage ? string.Empty : item.Description,
                            Attributes = $"Autodesk ID:{siemensId} | Product Name:{ (item.ProductName = item.ProductName == noDataMessage ? string.Empty : item.ProductName)} | Material:{ (item.Material = item.Material == noDataMessage ? string.Empty : item.Material)} | Specification:{ (item.Specification = item.Specification == noDataMessage ? string.Empty : item.Specification)}|Install Type:{ (item.InstallType = item.InstallType == noDataMessage ? string.Empty : item.InstallType)}|Source:{ (item.Source = item.Source == noDataMessage ? string.Empty : item.Source)}|Range:{ (item.Range = item.Range == noDataMessage ? string.Empty : item.Range)}|Finish:{ (item.Finish = item.Finish == noDataMessage ? string.Empty : item.Finish)}"
                        };

                        // A description with data gets the already cleaned size in front: size 2
                        // in and description Tee give "2 in Tee", and an empty size leaves a
                        // leading space; a dash description gives an empty Description.
                        record.Description = item.Description == noDataMessage ? string.Empty : record.Size + " " + item.Description;

                        records.Add(record);
                    }

                    //Write out csv
                    var csvFileDescription = new CsvFileDescription
                    {
                        SeparatorChar = ',',
                        FirstLineHasColumnNames = true,
                        UseFieldIndexForReadingData = true,
                        TextEncoding = Encoding.ASCII
                    };

                    // The first CSV line carries the column names, and the text is written as
                    // ASCII, so characters outside ASCII become question marks in the file.
                    CsvContext cc = new CsvContext();
                    cc.Write(records, fileName, csvFileDescription);

                    // The CSV is added at the archive root through the empty directory path, and
                    // the archive is saved beside it under the same name plus .zip, which is the
                    // path uploaded below.
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.AddFile(fileName, "");
                        zip.Save($"{fileName}.zip");
                    }

                    Dictionary<string, string> formContent = new Dictionary<string, string>();
                    formContent.Add("partner", "garraren");

                    // The catalog reference is placed into a configured URL template, and the zip
                    // is sent with a partner form field of garraren.
                    API.ApiClient.UploadFile(
                        API.ApiClient.RootApiPath + string.Format(Database.DatabaseClient.GetConfigValue("PostCatalogFile"), LocalSettings.CatalogReference),
                        $"{fileName}.zip",
                        LocalSettings.Username,
                        LocalSettings.Password,
                        formContent);
                }); //await task finish

                // Reached only when the worker task finished without throwing.
                MessageBoxService.ShowMessage("Catalog was successfully synchronized", "Success", MessageButton.OK, MessageIcon.Information);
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

        /// <summary>
        /// Always true, so this check never disables the generated command.
        /// </summary>
        public bool CanSyncCatalog() => true;


        /// <summary>
        /// Unlike SyncCatalog this runs on the calling thread, so the UI waits for the CSV, the zip
        /// and the upload to finish.
        /// </summary>
        [Command()]
        public void SyncProfileItems()
        {
            //Initialize Progress Panel
            progressPanelHandle = AppProvider.ShowProgressPanel(AppProvider.MainForm, null);
            try
            {
                string fileName = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\\GARRAREN\\{Guid.NewGuid()}.csv";
                List<PriceProfileExport> records = new List<PriceProfileExport>();
                // Every price-list table of every supplier group contributes one row per product;
                // the Type filter skips other tables so that the cast to PriceList can reach
                // Products.
                var supplierGroups = Autodesk.Fabrication.DB.Database.SupplierGroups.ToList();

                foreach (var supplierGroup in supplierGroups)
                {
                    foreach (var priceList in supplierGroup.PriceLists.Where(x => x.Type == TableType.PriceList).ToList())
                    {
                        foreach (var product in (priceList as PriceList).Products.ToList())
                        {
                            // Status maps Active to A, Discontinued to D and any other status to
                            // P; the action, price type and source labels are the same fixed text
                            // on every row, and MfrList is 0.
                            records.Add(new PriceProfileExport
                            {
                                SystemId = product.DatabaseId,
                                HphCode = string.Empty,
                                ManagedBy = string.Empty,
                                ActionType = "Profile Sync",
                                PriceType = "ESTIMATED",
                                Price = product.Value,
                                Status = product.Status.ToString() == "Active" ? "A" : product.Status.ToString() == "Discontinued" ? "D" : "P",
                                UOM = string.Empty,
                                PriceSource = "Fabrication Price List",
                                SourceName = "Fabrication Price List",
                                SourceNumber = "Fabrication Price List",
                                MfrList = 0
                            });
                        }
                    }
                }

                //Write out csv
                var csvFileDescription = new CsvFileDescription
                {
                    SeparatorChar = ',',
                    FirstLineHasColumnNames = true,
                    UseFieldIndexForReadingData = true,
                    TextEncoding = Encoding.ASCII
                };

                CsvContext cc = new CsvContext();
                cc.Write(records, fileName, csvFileDescription);

                using (ZipFile zip = new ZipFile())
                {
                    zip.AddFile(fileName, "");
                    zip.Save($"{fileName}.zip");
                }

                // The PostProfileItemsFileAsync URL template from configuration is filled with the
                // API token, and the current profile id is sent along with the zip.
                API.ApiClient.UploadFileWithFormContent(
                    API.ApiClient.RootApiPath + string.Format(Database.DatabaseClient.GetConfigValue("PostProfileItemsFileAsync"), LocalSettings.ApiToken),
                    $"{fileName}.zip",
                    LocalSettings.Username,
                    LocalSettings.Password,
                    CurrentUserInformation.CurrentProfileId);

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

        public bool CanSyncProfileItems() => true;

        /// <summary>
        /// Builds and uploads the same rows as SyncProfileItems, then deletes the CSV and zip and
        /// opens the clone dialog for the current profile.
        /// </summary>
        [Command()]
        public void CloneProfileItems()
        {
            //Initialize Progress Panel
            progressPanelHandle = AppProvider.ShowProgressPanel(AppProvider.MainForm, null);
            try
            {
                string fileName = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\\GARRAREN\\{Guid.NewGuid()}.csv";
                List<PriceProfileExport> records = new List<PriceProfileExport>();
                var supplierGroups = Autodesk.Fabrication.DB.Database.SupplierGroups.ToList();

                foreach (var supplierGroup in supplierGroups)
                {
                    foreach (var priceList in supplierGroup.PriceLists.Where(x => x.Type == TableType.PriceList).ToList())
                    {
                        foreach (var product in (priceList as PriceList).Products.ToList())
                        {
                            records.Add(new PriceProfileExport
                            {
                                SystemId = product.DatabaseId,
                                HphCode = string.Empty,
                                ManagedBy = string.Empty,
                                ActionType = "Profile Sync",
                                PriceType = "ESTIMATED",
                                Price = product.Value,
                                Status = product.Status.ToString() == "Active" ? "A" : product.Status.ToString() == "Discontinued" ? "D" : "P",
                                UOM = string.Empty,
                                PriceSource = "Fabrication Price List",
                                SourceName = "Fabrication Price List",
                                SourceNumber = "Fabrication Price List",
                                MfrList = 0
                            });
                        }
                    }
                }

                //Write out csv
                var csvFileDescription = new CsvFileDescription
                {
                    SeparatorChar = ',',
                    FirstLineHasColumnNames = true,
                    UseFieldIndexForReadingData = true,
                    TextEncoding = Encoding.ASCII
                };

                CsvContext cc = new CsvContext();
                cc.Write(records, fileName, csvFileDescription);

                using (ZipFile zip = new ZipFile())
                {
                    zip.AddFile(fileName, "");
                    zip.Save($"{fileName}.zip");
                }

                API.ApiClient.UploadFileWithFormContent(
                    API.ApiClient.RootApiPath + string.Format(Database.DatabaseClient.GetConfigValue("PostProfileItemsFileAsync"), LocalSettings.ApiToken),
                    $"{fileName}.zip",
                    LocalSettings.Username,
                    LocalSettings.Password,
                    CurrentUserInformation.CurrentProfileId);

                // Clean-up runs only once the upload call has returned; each file is checked
                // first, so a missing file is skipped.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                if (File.Exists($"{fileName}.zip"))
                {
                    File.Delete($"{fileName}.zip");
                }


                MessageBoxService.ShowMessage("Profile Prices exported successfully", "Success", MessageButton.OK, MessageIcon.Information);
                // The dialog receives the profile rows fetched from the ProfilesApiPath endpoint
                // together with the current profile id and name; ShowDialog blocks until the
                // dialog closes, and the progress panel is closed afterwards in finally.
                new ProfileCloneForm(API.ApiClient.GetWithModel<FabricationProfile>(API.ApiClient.RootApiPath + string.Format(Database.DatabaseClient.GetConfigValue("ProfilesApiPath"), LocalSettings.ApiToken)).rows, CurrentUserInformation.CurrentProfileId, CurrentUserInformation.CurrentProfileName).ShowDialog();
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

        public bool CanCloneProfileItems() => true;

        /// <summary>
        /// Clears the temporary product entries before any insert, then inserts the price lists one
        /// supplier group at a time; errors here are shown with a WinForms message box rather than
        /// MessageBoxService.
        /// </summary>
        [Command()]
        public void SyncPriceLists()
        {
            try
            {
                Database.DatabaseClient.ClearProductEntriesTemp();
                //Initialize Progress Panel
                progressPanelHandle = AppProvider.ShowProgressPanel(AppProvider.MainForm, null);
                int totalGroups = Autodesk.Fabrication.DB.Database.SupplierGroups.Count();
                int currentGroup = 0;
                Dictionary<string, PriceList> results = new Dictionary<string, PriceList>();
                foreach (var supplierGroup in Autodesk.Fabrication.DB.Database.SupplierGroups.ToList())
                {
                    currentGroup++;
                    foreach (var priceList in supplierGroup.PriceLists.ToList())
                    {
                        // Within one supplier group a repeated price-list name keeps the first
                        // list; because results is cleared after each group, the same name in a
                        // later group is inserted again.
                        if (!results.ContainsKey(priceList.Name))
                        {
                            results.Add(priceList.Name, priceList as PriceList);
                        }
                    }
                    Database.DatabaseClient.InsertProductEntriesTemp(results);
                    results.Clear();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                AppProvider.CloseProgressPanel(progressPanelHandle);
            }
        }
    }
}
