/*
 * Lists price-update files from a web API in a DevExpress grid and applies a chosen file to the
 * Fabrication database. GetCatalogUpdates fills the grid, newest first. CustomRowCellEdit gives
 * each row an apply or reapply button based on its consumed value. Both button handlers check
 * permissions and ask for a supplier group and price list, which they store on
 * CurrentUserInformation. They then call DownloadPriceList, which reads those two values, so the
 * order matters. DownloadPriceList downloads a zip and the user-managed items, loads
 * garraren-addin.xml, writes the items under a new batch id and opens a status report for that
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using BraleVel.Database;
using BraleVel.API;
using BraleVel.Models;
using BraleVel.Utils;
using System.Net;
using System.IO;
using DevExpress.XtraEditors.Repository;
using BraleVel.ViewModels;
using Ionic.Zip;
using Newtonsoft.Json.Linq;
using Autodesk.Fabrication;
using Autodesk.Fabrication.DB;
using DevExpress.XtraCharts;
using System.Xml.Linq;
namespace BraleVel.Modules
{
    public class PriceUpdate : BaseModule
    {
        private IContainer components;

        private DevExpress.XtraGrid.GridControl grdPriceUpdates;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPriceUpdates;
        private DevExpress.XtraGrid.Columns.GridColumn colcinx_guid;
        private DevExpress.XtraGrid.Columns.GridColumn coltitle;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditBulletin;
        private DevExpress.XtraGrid.Columns.GridColumn colActions;
        private DevExpress.XtraGrid.Columns.GridColumn coltype;
        private DevExpress.XtraGrid.Columns.GridColumn colpublished;
        private DevExpress.XtraGrid.Columns.GridColumn colrange_start;
        private DevExpress.XtraGrid.Columns.GridColumn colrange_end;
        private DevExpress.XtraGrid.Columns.GridColumn colconsumed;
        private DevExpress.XtraGrid.Columns.GridColumn colaction;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditApply;

        /// <summary>
        /// Maps the lower-cased consumed value to a button editor. The constructor fills it: "yes"
        /// gives the reapply editor and "no" gives the apply editor. CustomRowCellEdit looks up
        /// only these two keys.
        /// </summary>
        private Dictionary<string, RepositoryItemButtonEdit> repositoryButtons =
                        new Dictionary<string, RepositoryItemButtonEdit>();
        /// <summary>
        /// A field initializer, so it runs at construction. AppProvider.MainForm and its ViewModel
        /// must already exist when this control is created.
        /// </summary>
        MainViewModel MainViewModel = AppProvider.MainForm.ViewModel;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditReapply;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
        /// <summary>
        /// Also captured at construction. The bulletin and request-update handlers use this
        /// client's Url templates.
        /// </summary>
        BraneNo.BraneNoClient api = AppProvider.MainForm.ViewModel.BraneNoClient;
        public PriceUpdate() : base(typeof(PriceUpdateViewModel))
        {
            InitializeComponent();
            repositoryButtons.Add("yes", this.repositoryItemButtonEditReapply);
            repositoryButtons.Add("no", this.repositoryItemButtonEditApply);
            this.lblTitle.Text = "Price Updates";
        }
        /// <summary>
        /// Shows the busy screen while the list loads. When the API returns no response, the grid
        /// is bound to an empty list rather than left with old rows.
        /// </summary>
        public void GetCatalogUpdates()
        {
            SplashScreenManager.ShowForm(ParentForm, typeof(BusyScreen), true, true, false);
            SplashScreenManager.Default.SetWaitFormDescription("Getting the update list...");
            // The configured template takes the API token as {0} and the application guid as {1}.
            Response<CatalogUpdate> response = ApiClient.GetWithModel<CatalogUpdate>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PriceUpdateListApiPath"), MainViewModel.LocalSettings.ApiToken, MainViewModel.LocalSettings.ApplicationGuid), null);
            List<CatalogUpdate> updates;
            if (response == null)
            {
                updates = new List<CatalogUpdate>();
            }
            else
            {
                // Sorted by published descending so the newest update appears first in the grid.
                updates = response.rows.OrderByDescending(x => x.published).ToList();
            }
            this.grdPriceUpdates.DataSource = updates;
            SplashScreenManager.CloseForm(false);
        }

        /// <summary>
        /// Replaces the Action cell editor per row. Rows with handle -1 or below, such as group
        /// rows and the auto-filter row, keep the designer default. Example: consumed "Yes" or
        /// "YES" gives the reapply button; "no" or any other text gives the apply button.
        /// </summary>
        private void grvPriceUpdates_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column.Name == "colaction" && grvPriceUpdates.IsValidRowHandle(e.RowHandle)
                && e.RowHandle > -1)
            {
                string isConsumed = grvPriceUpdates.GetRowCellValue(e.RowHandle, "consumed").ToString();
                if (isConsumed.ToLower() == "yes")
                {
                    e.RepositoryItem = this.repositoryButtons["yes"];
                }
                else
                {
                    e.RepositoryItem = this.repositoryButtons["no"];
                }
            }
        }
        /// <summary>
        /// Runs the full apply flow for one update. Errors at any step are appended to the log and
        /// shown as a stack trace. The finally block closes the busy screen on both paths.
        /// </summary>
        private void DownloadPriceList(string updateId, string fileType, DateTime fileDate)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // File.AppendAllText does not create folders, so the GARRAREN folder under AppData must
            // already exist or the first log write throws.
            string logFile = $@"{folder}\GARRAREN\PriceUpdateLog.txt";
            try
            {
                SplashScreenManager.ShowForm(ParentForm, typeof(BusyScreen), true, true, false);
                SplashScreenManager.Default.SetWaitFormDescription("Downloading the update file...");

                File.AppendAllText(logFile, "Downloading the update file...\n");
                File.AppendAllText(logFile, "Api Template: " + DatabaseClient.GetConfigValue("PriceUpdateFileDownloadApiPath") + "\n");

                // Puts "***" where the token goes, so the log records the URL shape without the
                // real token. The real download that follows passes the token itself.
                string apiCall = ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PriceUpdateFileDownloadApiPath"), "***", MainViewModel.LocalSettings.ApplicationGuid, updateId);
                File.AppendAllText(logFile, "Api Call: " + apiCall+ "\n\n");



                // Identifies this run's rows. It is passed both to InsertPriceUpdateItems and to
                // the status report so the report can find them. The zip name on the next line
                // uses a separate new GUID.
                string uniqueBatch = Guid.NewGuid().ToString();
                string fileUniqueName = $@"{folder}\GARRAREN\{Guid.NewGuid()}.zip";
                //////Download the price update file////
                ApiClient.DownloadFile(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("PriceUpdateFileDownloadApiPath"), MainViewModel.LocalSettings.ApiToken, MainViewModel.LocalSettings.ApplicationGuid, updateId), fileUniqueName, MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password, null);
                ////Download Items Managed By User////

                Dictionary<string, string> queryParameters = new Dictionary<string, string>();
                // Query options for the user-managed items request. They ask for estimated, add-in
                // view data as zipped JSON.
                queryParameters.Add("managed-by", "User Managed");
                queryParameters.Add("view", "addin");
                queryParameters.Add("type", "ESTIMATED");
                queryParameters.Add("format", "json_zip");

                File.AppendAllText(logFile, "Downloading managed by user file...\n");
                File.AppendAllText(logFile, "Api Template: " + DatabaseClient.GetConfigValue("GetManagedByUser") + "\n");

                // Logged with the token masked, like the update-file call above.
                File.AppendAllText(logFile, "Api Call: " + ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("GetManagedByUser"), "***", MainViewModel.CurrentUserInformation.CurrentProfileId, updateId)+ "\n\n");


                // A null response or null rows leaves userManaged as the empty list created next.
                // The insert step then receives no user-managed items.
                Response<ManagedByUserItems> managedByUserResponse = ApiClient.GetCompressedWithModel<ManagedByUserItems>(ApiClient.RootApiPath + string.Format(DatabaseClient.GetConfigValue("GetManagedByUser"), MainViewModel.LocalSettings.ApiToken, MainViewModel.CurrentUserInformation.CurrentProfileId), MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password, queryParameters);
                List<ManagedByUserItems> userManaged = new List<ManagedByUserItems>();
                if (managedByUserResponse != null && managedByUserResponse.rows != null)
                {
                    userManaged = managedByUserResponse.rows;
                }

                SplashScreenManager.Default.SetWaitFormDescription("Downloading items managed by user...");
                ////Process price update file////
                SplashScreenManager.Default.SetWaitFormDescription("Processing the update file...");
                using FileStream fs = File.OpenRead(fileUniqueName);

                // Every zip entry is extracted into memory, keyed by its full entry name. A
                // duplicate name would make Add throw.
                Dictionary<string, MemoryStream> extractedFileStreams = new Dictionary<string, MemoryStream>();
                using (ZipFile zipFile = ZipFile.Read(fs))
                {
                    foreach (ZipEntry entry in zipFile)
                    {

                        MemoryStream entryStream = new MemoryStream();

                        entry.Extract(entryStream);
                        extractedFileStreams.Add(entry.FileName, entryStream);
                    }
                }
                // The entry must be named exactly garraren-addin.xml at the zip root. Otherwise
                // the indexer throws and the catch block logs the error.
                MemoryStream stream = extractedFileStreams["garraren-addin.xml"];
                // Extract leaves the stream positioned at its end. XDocument.Load reads from the
                // current position, so it is rewound first.
                stream.Position = 0;
                XDocument xDocument = XDocument.Load(stream);

                fs.Close();
                stream.Close();

                // Matched by the group name the button handler just stored. If no group has that
                // name, selectedSupplierGroup is null, the next line throws, and the error is
                // logged.
                SupplierGroup selectedSupplierGroup = Autodesk.Fabrication.DB.Database.SupplierGroups.FirstOrDefault(x => x.Name == MainViewModel.CurrentUserInformation.SupplierGroup);
                Dictionary<string, ReadOnlyCollection<ProductEntry>> selectedPriceLists = new Dictionary<string, ReadOnlyCollection<ProductEntry>>();
                ReadOnlyCollection<PriceListBase> priceLists = selectedSupplierGroup.PriceLists;
                // "ALL" takes every price list in the group; price tables of other kinds are
                // skipped. Names are dictionary keys, so two lists with the same name would throw.
                if (MainViewModel.CurrentUserInformation.PriceList == "ALL")
                {
                    foreach (PriceList pl in priceLists.OfType<PriceList>())
                    {
                        selectedPriceLists.Add(pl.Name, pl.Products);
                    }
                }
                else
                {
                    // When one name is chosen, every entry with that name is added. The as-cast
                    // gives null for a non-PriceList entry, and reading Products from it throws
                    // into the catch block.
                    foreach (PriceListBase pl in priceLists)
                    {
                        if (pl.Name == MainViewModel.CurrentUserInformation.PriceList)
                        {
                            selectedPriceLists.Add(pl.Name, (pl as PriceList).Products);
                        }
                    }
                }

                // Only Item elements nested under an Items element are passed on for insertion.
                IEnumerable<XElement> items = xDocument.Descendants("Items").Descendants("Item");

                SplashScreenManager.Default.SetWaitFormDescription("Processing items managed by user...");
                // The value returned by the insert is kept on CurrentUserInformation as the item
                // count of the update file.
                MainViewModel.CurrentUserInformation.TotalItemsInPriceUpdateFile = DatabaseClient.InsertPriceUpdateItems(uniqueBatch, DateTime.Now, Autodesk.Fabrication.ApplicationServices.Application.CurrentProfile, items, selectedPriceLists, updateId, fileType, fileDate, userManaged);

                SplashScreenManager.Default.SetWaitFormDescription("Cleaning up temporary files...");

                // The busy screen is closed before the report control is added, so the report is
                // not covered by it.
                SplashScreenManager.CloseForm(false);


                //Dispose the variables used in the logic
                priceLists = null;
                selectedPriceLists = null;

                // Built from the same batch id, update id, type and date that were used for the
                // insert.
                PriceUpdateStatusReport statusReport = new PriceUpdateStatusReport(uniqueBatch, updateId, fileType, fileDate);
                AppProvider.MainForm.AddUserControlToContainer(statusReport);
            }
            catch (Exception ex)
            {
                // Uses the same log file, so a failing run leaves its request lines followed by
                // the exception.
                File.AppendAllText(logFile, ex.Message+ "\n" +ex.StackTrace);

                MessageBox.Show(ex.StackTrace);
            }
            finally
            {
                SplashScreenManager.CloseForm(false);
            }
        }


        private void repositoryItemButtonEditReapply_Click(object sender, EventArgs e)
        {
            // The Global profile needs global sync allowed and UPDATE_GLOBAL_PROFILE_PRICES; any
            // other profile needs UPDATE_OTHER_PROFILE_PRICES.
            if (Autodesk.Fabrication.ApplicationServices.Application.CurrentProfile == "Global")
            {
                if (!MainViewModel.CurrentUserInformation.ShouldAllowGlobalSync || !MainViewModel.HasPermission(MainViewModel.LocalSettings.Username, "UPDATE_GLOBAL_PROFILE_PRICES"))
                {
                    MessageBox.Show("You don't have the required permission for this operation");
                    return;
                }
            }
            else
            {
                if(!MainViewModel.HasPermission(MainViewModel.LocalSettings.Username, "UPDATE_OTHER_PROFILE_PRICES"))
                {
                    MessageBox.Show("You don't have the required permission for this operation");
                    return;
                }
            }
            // The supplier group and price list are stored only when the dialog returns OK.
            // DownloadPriceList reads them from CurrentUserInformation, so they must be set before
            // the call.
            PriceListSelectionForm selectionForm = new PriceListSelectionForm();
            selectionForm.ShowDialog();
            if (selectionForm.DialogResult == DialogResult.OK)
            {
                MainViewModel.CurrentUserInformation.SupplierGroup = selectionForm.supplierGroup;
                MainViewModel.CurrentUserInformation.PriceList = selectionForm.priceList;
                // Row values are read by field name from the focused row. published is parsed with
                // DateTime.Parse, which uses the current culture.
                string updateId = grvPriceUpdates.GetRowCellValue(grvPriceUpdates.FocusedRowHandle, "garraren_guid").ToString();
                string fileType = grvPriceUpdates.GetRowCellValue(grvPriceUpdates.FocusedRowHandle, "type").ToString();
                DateTime fileDate = DateTime.Parse(grvPriceUpdates.GetRowCellValue(grvPriceUpdates.FocusedRowHandle, "published").ToString());
                DownloadPriceList(updateId, fileType, fileDate);
            }
        }

        /// <summary>
        /// Same permission checks and flow as the reapply handler. The two buttons differ only in
        /// which rows CustomRowCellEdit gives them to.
        /// </summary>
        private void repositoryItemButtonEditApply_Click(object sender, EventArgs e)
        {
            if (Autodesk.Fabrication.ApplicationServices.Application.CurrentProfile == "Global")
            {
                if (!MainViewModel.CurrentUserInformation.ShouldAllowGlobalSync || !MainViewModel.HasPermission(MainViewModel.LocalSettings.Username, "UPDATE_GLOBAL_PROFILE_PRICES"))
                {
                    MessageBox.Show("You don't have the required permission for this operation");
                    return;
                }
            }
            else
            {
                if(!MainViewModel.HasPermission(MainViewModel.LocalSettings.Username, "UPDATE_OTHER_PROFILE_PRICES"))
                {
                    MessageBox.Show("You don't have the required permission for this operation");
                    return;
                }
            }
            PriceListSelectionForm selectionForm = new PriceListSelectionForm();
            selectionForm.ShowDialog();
            if (selectionForm.DialogResult == DialogResult.OK)
            {
                MainViewModel.CurrentUserInformation.SupplierGroup = selectionForm.supplierGroup;
                MainViewModel.CurrentUserInformation.PriceList = selectionForm.priceList;
                string updateId = grvPriceUpdates.GetRowCellValue(grvPriceUpdates.FocusedRowHandle, "garraren_guid").ToString();
                string fileType = grvPriceUpdates.GetRowCellValue(grvPriceUpdates.FocusedRowHandle, "type").ToString();
                DateTime fileDate = DateTime.Parse(grvPriceUpdates.GetRowCellValue(grvPriceUpdates.FocusedRowHandle, "published").ToString());
                DownloadPriceList(updateId, fileType, fileDate);
            }
        }

        /// <summary>
        /// Sends the request-update call with the token and application guid. A confirmation
        /// appears only when a response comes back with status 200; other statuses show nothing.
        /// Exceptions are shown by message.
        /// </summary>
        private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
        {
            try
            {
            BraneNo.Models.Response<Email> response = api.Get<Email>(string.Format(this.api.Url("REQUEST_UPDATE"), AppProvider.MainForm.ViewModel.LocalSettings.ApiToken, AppProvider.MainForm.ViewModel.LocalSettings.ApplicationGuid), null);
            
            if (response != null && response.ApiResponse.StatusCode == 200)
            {
                    MessageBox.Show("File was successfully requested", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Downloads the bulletin for the focused row into a file the user picks. The download uses
        /// the stored username and password as network credentials.
        /// </summary>
        private void repositoryItemButtonEditBulletin_Click(object sender, EventArgs e)
        {
            string updateId = grvPriceUpdates.GetRowCellValue(grvPriceUpdates.FocusedRowHandle, "garraren_guid").ToString();
            string url = string.Format(api.Url("DOWNLOAD_BULLETIN"), this.MainViewModel.LocalSettings.ApiToken, this.MainViewModel.LocalSettings.ApplicationGuid, updateId);
            using WebClient webClient = new WebClient();
            webClient.Credentials = new NetworkCredential(this.MainViewModel.LocalSettings.Username, this.MainViewModel.LocalSettings.Password);
            using SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel Files|*.xls";
            saveFileDialog.ShowDialog();
            // Cancelling the dialog leaves FileName empty, so nothing is downloaded and no busy
            // screen is shown.
            if (saveFileDialog.FileName != string.Empty)
            {
                SplashScreenManager.ShowForm(this.ParentForm, typeof(BusyScreen), true, true, false);
                try
                {
                    webClient.DownloadFile(url, saveFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    SplashScreenManager.CloseForm(false);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the grid and its editors. The fields read with GetRowCellValue are
        /// garraren_guid, type, published and consumed, and all are bound here. The Action column's
        /// designer editor is the apply button; CustomRowCellEdit replaces it per row.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceUpdate));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            this.grdPriceUpdates = new DevExpress.XtraGrid.GridControl();
            this.grvPriceUpdates = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colcinx_guid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditBulletin = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.coltype = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpublished = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colrange_start = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colrange_end = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colconsumed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colaction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditApply = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEditReapply = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPriceUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvPriceUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditBulletin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditReapply)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPriceUpdates
            // 
            this.grdPriceUpdates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPriceUpdates.Location = new System.Drawing.Point(0, 68);
            this.grdPriceUpdates.MainView = this.grvPriceUpdates;
            this.grdPriceUpdates.Name = "grdPriceUpdates";
            this.grdPriceUpdates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditBulletin,
            this.repositoryItemButtonEditApply,
            this.repositoryItemButtonEditReapply});
            this.grdPriceUpdates.Size = new System.Drawing.Size(1297, 678);
            this.grdPriceUpdates.TabIndex = 0;
            this.grdPriceUpdates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvPriceUpdates});
            // 
            // grvPriceUpdates
            // 
            this.grvPriceUpdates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colcinx_guid,
            this.coltitle,
            this.colActions,
            this.coltype,
            this.colpublished,
            this.colrange_start,
            this.colrange_end,
            this.colconsumed,
            this.colaction});
            this.grvPriceUpdates.GridControl = this.grdPriceUpdates;
            this.grvPriceUpdates.Name = "grvPriceUpdates";
            this.grvPriceUpdates.OptionsDetail.EnableMasterViewMode = false;
            this.grvPriceUpdates.OptionsView.ShowAutoFilterRow = true;
            this.grvPriceUpdates.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.grvPriceUpdates.OptionsView.ShowFooter = true;
            this.grvPriceUpdates.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvPriceUpdates_CustomRowCellEdit);
            // 
            // colcinx_guid
            // 
            this.colcinx_guid.FieldName = "garraren_guid";
            this.colcinx_guid.Name = "colcinx_guid";
            // 
            // coltitle
            // 
            this.coltitle.Caption = "Title";
            this.coltitle.FieldName = "title";
            this.coltitle.Name = "coltitle";
            this.coltitle.OptionsColumn.ReadOnly = true;
            this.coltitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "title", "Total Files = {0}")});
            this.coltitle.Visible = true;
            this.coltitle.VisibleIndex = 0;
            this.coltitle.Width = 270;
            // 
            // colActions
            // 
            this.colActions.AppearanceHeader.Options.UseTextOptions = true;
            this.colActions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colActions.Caption = "Bulletin";
            this.colActions.ColumnEdit = this.repositoryItemButtonEditBulletin;
            this.colActions.Name = "colActions";
            this.colActions.OptionsFilter.AllowFilter = false;
            this.colActions.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this.colActions.Visible = true;
            this.colActions.VisibleIndex = 1;
            this.colActions.Width = 65;
            // 
            // repositoryItemButtonEditBulletin
            // 
            this.repositoryItemButtonEditBulletin.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.repositoryItemButtonEditBulletin.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Download Bulletin", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditBulletin.Name = "repositoryItemButtonEditBulletin";
            this.repositoryItemButtonEditBulletin.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditBulletin.Click += new System.EventHandler(this.repositoryItemButtonEditBulletin_Click);
            // 
            // coltype
            // 
            this.coltype.Caption = "Type";
            this.coltype.FieldName = "type";
            this.coltype.Name = "coltype";
            this.coltype.OptionsColumn.ReadOnly = true;
            this.coltype.Visible = true;
            this.coltype.VisibleIndex = 2;
            this.coltype.Width = 94;
            // 
            // colpublished
            // 
            this.colpublished.Caption = "Published Date";
            this.colpublished.FieldName = "published";
            this.colpublished.Name = "colpublished";
            this.colpublished.OptionsColumn.ReadOnly = true;
            this.colpublished.Visible = true;
            this.colpublished.VisibleIndex = 3;
            this.colpublished.Width = 125;
            // 
            // colrange_start
            // 
            this.colrange_start.Caption = "Start Range";
            this.colrange_start.FieldName = "range_start";
            this.colrange_start.Name = "colrange_start";
            this.colrange_start.OptionsColumn.ReadOnly = true;
            this.colrange_start.Visible = true;
            this.colrange_start.VisibleIndex = 4;
            this.colrange_start.Width = 131;
            // 
            // colrange_end
            // 
            this.colrange_end.Caption = "End Range";
            this.colrange_end.FieldName = "range_end";
            this.colrange_end.Name = "colrange_end";
            this.colrange_end.OptionsColumn.ReadOnly = true;
            this.colrange_end.Visible = true;
            this.colrange_end.VisibleIndex = 5;
            this.colrange_end.Width = 112;
            // 
            // colconsumed
            // 
            this.colconsumed.AppearanceHeader.Options.UseTextOptions = true;
            this.colconsumed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colconsumed.Caption = "Consumed";
            this.colconsumed.FieldName = "consumed";
            this.colconsumed.Name = "colconsumed";
            this.colconsumed.OptionsColumn.ReadOnly = true;
            this.colconsumed.Visible = true;
            this.colconsumed.VisibleIndex = 6;
            this.colconsumed.Width = 93;
            // 
            // colaction
            // 
            this.colaction.Caption = "Action";
            this.colaction.ColumnEdit = this.repositoryItemButtonEditApply;
            this.colaction.Name = "colaction";
            this.colaction.Visible = true;
            this.colaction.VisibleIndex = 7;
            // 
            // repositoryItemButtonEditApply
            // 
            this.repositoryItemButtonEditApply.AutoHeight = false;
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.repositoryItemButtonEditApply.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditApply.Name = "repositoryItemButtonEditApply";
            this.repositoryItemButtonEditApply.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditApply.Click += new System.EventHandler(this.repositoryItemButtonEditApply_Click);
            // 
            // repositoryItemButtonEditReapply
            // 
            this.repositoryItemButtonEditReapply.AutoHeight = false;
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            this.repositoryItemButtonEditReapply.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditReapply.Name = "repositoryItemButtonEditReapply";
            this.repositoryItemButtonEditReapply.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditReapply.Click += new System.EventHandler(this.repositoryItemButtonEditReapply_Click);
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hyperlinkLabelControl1.Appearance.Options.UseFont = true;
            this.hyperlinkLabelControl1.Appearance.Options.UseTextOptions = true;
            this.hyperlinkLabelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(3, 48);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(179, 14);
            this.hyperlinkLabelControl1.TabIndex = 8;
            this.hyperlinkLabelControl1.Text = "Request Full Price Update File";
            this.hyperlinkLabelControl1.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
            // 
            // PriceUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hyperlinkLabelControl1);
            this.Controls.Add(this.grdPriceUpdates);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PriceUpdate";
            this.Size = new System.Drawing.Size(1297, 749);
            this.Controls.SetChildIndex(this.grdPriceUpdates, 0);
            this.Controls.SetChildIndex(this.hyperlinkLabelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPriceUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvPriceUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditBulletin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditReapply)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
