/*
 * Shows requests for quotation from the web API in a read-only grouped grid and lets the user save
 * each row's PDF or XLS document to disk. The constructor reads the current fabrication job's
 * "GARRAREN Guid" custom attribute, then selects the first filter item. That selection runs
 * rgpFilter_SelectedIndexChanged, which fetches either this job's RFQs or all RFQs and turns each
 * RFQ into one grid row per vendor. The grid, the filter handler and the constructor all use the
 * same rfqs list instance, which the handler clears and refills on each change. The two download
 * handlers read the link field from whichever row has focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Net;
using System.Windows.Forms;
using Autodesk.Fabrication;
using BraleVel.API;
using BraleVel.Models;
using BraleVel.Utils;
using BraleVel.ViewModels;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraSplashScreen;

namespace BraleVel.Modules
{
    public class RFQList : BaseModule
    {
        private IContainer components = null;
        private DevExpress.XtraEditors.RadioGroup rgpFilter;
        private DevExpress.XtraGrid.GridControl grdRfqList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRfqList;
        private DevExpress.XtraGrid.Columns.GridColumn colnumber;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.XtraGrid.Columns.GridColumn colitem_count;
        private DevExpress.XtraGrid.Columns.GridColumn colworkflow_status;
        private DevExpress.XtraGrid.Columns.GridColumn coldate_respond_by;
        private DevExpress.XtraGrid.Columns.GridColumn colvendorname;
        private DevExpress.XtraGrid.Columns.GridColumn coldelivery_location_type;
        private DevExpress.XtraGrid.Columns.GridColumn colship_via;
        private DevExpress.XtraGrid.Columns.GridColumn coldate_submitted;
        private DevExpress.XtraGrid.Columns.GridColumn colsubmitter;
        private DevExpress.XtraGrid.Columns.GridColumn colpdflink;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnPdfLink;
        private DevExpress.XtraGrid.Columns.GridColumn colxlslink;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnXlsLink;
        private BindingSource rFQListItemBindingSource;

        /// <summary>
        /// Taken from the main form when the control is constructed; the download handlers and API
        /// calls read username, password and token from its LocalSettings at the time they run.
        /// </summary>
        MainViewModel MainViewModel = AppProvider.MainForm.ViewModel;
        /// <summary>
        /// The one list bound to the grid; it is refilled in place rather than replaced, so every
        /// assignment of grdRfqList.DataSource points at this same instance.
        /// </summary>
        List<RFQListItem> rfqs = new List<RFQListItem>();
        /// <summary>
        /// Empty means the job has no GARRAREN GUID attribute, and the Current Job filter then
        /// refuses to load.
        /// </summary>
        string garrarenGuid = string.Empty;

        public RFQList() : base(typeof(PlaceHolderViewModel))
        {
            InitializeComponent();

            // Tracks the largest custom attribute Id among the attributes visited before the GUID
            // match stops the loop.
            int maxId = 0;
            //Get GARRAREN GUID
            var jobCustomAttributes = Autodesk.Fabrication.Job.Info.Custom;

            // The loop stops at the first attribute described as "GARRAREN Guid", so any later
            // duplicates are ignored. If none exists, garrarenGuid stays empty.
            foreach (CustomJobData customAttribute in jobCustomAttributes)
            {
                var attribute = customAttribute.Data;
                if (attribute.Id > maxId) { maxId = attribute.Id; }
                if (attribute.Description == "GARRAREN Guid") {
                    var garrarenGuidAttribute = customAttribute as CustomJobDataStringValue;
                    garrarenGuid = garrarenGuidAttribute.Value;
                    break;
                }
            }

            // The job's GARRAREN GUID must already be read at this point, because setting the index
            // runs rgpFilter_SelectedIndexChanged, which checks garrarenGuid before it loads anything.
            rgpFilter.SelectedIndex = 0;
            // Rebinds the grid to the shared list after the handler ran. For an unsynced job, the
            // handler had set DataSource to null, so the grid ends up bound to an empty list
            // instead of none.
            grdRfqList.DataSource = rfqs;
            grvRfqList.ExpandAllGroups();
            this.lblTitle.Text = "RFQ List";
        }


        /// <summary>
        /// Reads pdf_link from the focused row and downloads that URL to a file the user picks.
        /// Rows with no link get an information message and nothing else happens.
        /// </summary>
        private void btnPdfLink_Click(object sender, EventArgs e)
        {
            using WebClient client = new WebClient();
            var link = grvRfqList.GetRowCellValue(grvRfqList.FocusedRowHandle, "pdf_link");

            var linkString = string.Empty;
            if (link != null) {
                linkString = link.ToString();
            }


            if (string.IsNullOrEmpty(linkString))
            {
                MessageBox.Show("No PDF file exists for the current selection", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The stored username and password are sent as credentials for the download request.
            client.Credentials = new NetworkCredential(MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password);

            using var saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "PDF Files|*.pdf";
            saveFileDialog.ShowDialog();

            // A cancelled dialog leaves FileName empty, so no download starts.
            if (saveFileDialog.FileName != string.Empty)
            {
                // DownloadFile blocks the UI thread, so the busy screen is shown first. The
                // finally block closes it whether the download succeeds or throws, and any failure
                // is reported by its exception message.
                SplashScreenManager.ShowForm(this.ParentForm, typeof(BusyScreen), true, true, false);
                try
                {
                    client.DownloadFile(linkString, saveFileDialog.FileName);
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
        /// Same flow as the PDF handler, but it reads the excel_link field and offers a *.xls save
        /// filter.
        /// </summary>
        private void btnXlsLink_Click(object sender, EventArgs e)
        {
            using WebClient client = new WebClient();
            var link = grvRfqList.GetRowCellValue(grvRfqList.FocusedRowHandle, "excel_link");
            var linkString = string.Empty;
            if (link != null) {
                linkString = link.ToString();
            }

            if (string.IsNullOrEmpty(linkString))
            {
                MessageBox.Show("No XLS file exists for the current selection", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;

            }

            client.Credentials = new NetworkCredential(MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password);

            using var saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "XLS Files|*.xls";
            saveFileDialog.ShowDialog();

            if (saveFileDialog.FileName != string.Empty)
            {
                SplashScreenManager.ShowForm(this.ParentForm, typeof(BusyScreen), true, true, false);
                try
                {
                    client.DownloadFile(linkString, saveFileDialog.FileName);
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
        /// Index 0 is "Current Job" and index 1 is "All Jobs", following the item order set in
        /// InitializeComponent. Both branches fetch rows and then flatten them into rfqs the same
        /// way.
        /// </summary>
        private void rgpFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rgpFilter.SelectedIndex == 0)
            {
                // Current Job Selected
                if (string.IsNullOrEmpty(garrarenGuid))
                {
                    // Unbinds the grid before the message so that rows from an earlier load are no
                    // longer shown for a job with no GUID.
                    grdRfqList.DataSource = null;
                    MessageBox.Show("The job was never synchronized with GARRAREN!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Clearing first keeps rows from a previous fetch from piling up, because the same
                // list is reused.
                rfqs.Clear();

                // The config template takes the API token as {0} and the job's GARRAREN GUID as {1}.
                var rfqListItems = ApiClient.GetWithModel<RFQListItem>(ApiClient.RootApiPath + string.Format(Database.DatabaseClient.GetConfigValue("GetProjectRFQs"), MainViewModel.LocalSettings.ApiToken, garrarenGuid), null);

                // Each RFQ with vendors becomes one row per vendor. Example: an RFQ with vendors
                // A, B and C yields three rows that share number, name and the other RFQ fields,
                // with vendor_name set to A, B and C. An RFQ with a null or empty vendor list is
                // added as it came back.
                foreach (var item in rfqListItems.rows)
                {
                    if (item.vendors == null || item.vendors.Count == 0) {
                        rfqs.Add(item);
                    }
                    else
                    {
                        foreach (var vendor in item.vendors)
                        {
                            var rfqItem = new RFQListItem();
                            rfqItem.number = item.number;
                            rfqItem.name = item.name;
                            rfqItem.item_count = item.item_count;
                            rfqItem.workflow_status = item.workflow_status;
                            rfqItem.date_respond_by = item.date_respond_by;
                            rfqItem.vendor_name = vendor.name;
                            rfqItem.delivery_location_type = item.delivery_location_type;
                            rfqItem.ship_via = item.ship_via;
                            rfqItem.date_submitted = item.date_submitted;
                            rfqItem.submitter = item.submitter;
                            // Links come from the vendor's documents by type. If a vendor has
                            // several documents of the same type, the last one wins, and a type
                            // that is absent leaves that link unset, which later triggers the "No
                            // ... file" message.
                            foreach (var txDoc in vendor.tx_docs)
                            {
                                if (txDoc.type == "XLS RFQ") { rfqItem.excel_link = txDoc.value; }
                                if (txDoc.type == "PDF RFQ") { rfqItem.pdf_link = txDoc.value; }
                            }
                            rfqs.Add(rfqItem);
                        }
                    }
                }

                // The grid holds a plain List, which raises no change notifications, so
                // RefreshDataSource is needed to make it re-read the refilled list.
                grdRfqList.DataSource = rfqs;
                grdRfqList.RefreshDataSource();
            }
            else
            {
                rfqs.Clear();

                // This template takes only the API token as {0}; no job filter is applied.
                var rfqListItems = ApiClient.GetWithModel<RFQListItem>(ApiClient.RootApiPath + string.Format(Database.DatabaseClient.GetConfigValue("GetRFQs"), MainViewModel.LocalSettings.ApiToken), null);

                foreach (var item in rfqListItems.rows)
                {
                    if (item.vendors == null || item.vendors.Count == 0) {
                        rfqs.Add(item);
                    }
                    else
                    {
                        foreach (var vendor in item.vendors)
                        {
                            var rfqItem = new RFQListItem();
                            rfqItem.number = item.number;
                            rfqItem.name = item.name;
                            rfqItem.item_count = item.item_count;
                            rfqItem.workflow_status = item.workflow_status;
                            rfqItem.date_respond_by = item.date_respond_by;
                            rfqItem.vendor_name = vendor.name;
                            rfqItem.delivery_location_type = item.delivery_location_type;
                            rfqItem.ship_via = item.ship_via;
                            rfqItem.date_submitted = item.date_submitted;
                            rfqItem.submitter = item.submitter;
                            foreach (var txDoc in vendor.tx_docs)
                            {
                                if (txDoc.type == "XLS RFQ") { rfqItem.excel_link = txDoc.value; }
                                if (txDoc.type == "PDF RFQ") { rfqItem.pdf_link = txDoc.value; }
                            }
                            rfqs.Add(rfqItem);
                        }
                    }
                }

                grdRfqList.DataSource = rfqs;
                grdRfqList.RefreshDataSource();
            }
        }

        private void RFQList_Load(object sender, EventArgs e)
        {

        }

        private void RFQList_Leave(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns designer-created parts such as the binding source;
            // they are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the filter, download and load/leave handlers. The radio
        /// items are ordered Current Job, then All Jobs. The grid view is read-only, shows an auto
        /// filter row, sorts ascending by number and has one group level. The PDF and XLS columns
        /// use button editors with the text editor hidden, so each cell shows only a button whose
        /// click handler reads the focused row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFQList));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.rgpFilter = new DevExpress.XtraEditors.RadioGroup();
            this.grdRfqList = new DevExpress.XtraGrid.GridControl();
            this.grvRfqList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colitem_count = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colworkflow_status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate_respond_by = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colvendorname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldelivery_location_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colship_via = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate_submitted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsubmitter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpdflink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnPdfLink = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colxlslink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnXlsLink = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rFQListItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgpFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRfqList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvRfqList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPdfLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnXlsLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rFQListItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // rgpFilter
            // 
            this.rgpFilter.Location = new System.Drawing.Point(3, 48);
            this.rgpFilter.Name = "rgpFilter";
            this.rgpFilter.Properties.Columns = 1;
            this.rgpFilter.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.rgpFilter.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Current Job"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All Jobs")});
            this.rgpFilter.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rgpFilter.Size = new System.Drawing.Size(280, 34);
            this.rgpFilter.TabIndex = 36;
            this.rgpFilter.SelectedIndexChanged += new System.EventHandler(this.rgpFilter_SelectedIndexChanged);
            // 
            // grdRfqList
            // 
            this.grdRfqList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdRfqList.Location = new System.Drawing.Point(3, 88);
            this.grdRfqList.MainView = this.grvRfqList;
            this.grdRfqList.Name = "grdRfqList";
            this.grdRfqList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnPdfLink,
            this.btnXlsLink});
            this.grdRfqList.Size = new System.Drawing.Size(1277, 682);
            this.grdRfqList.TabIndex = 37;
            this.grdRfqList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvRfqList});
            // 
            // grvRfqList
            // 
            this.grvRfqList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colnumber,
            this.colname,
            this.colitem_count,
            this.colworkflow_status,
            this.coldate_respond_by,
            this.colvendorname,
            this.coldelivery_location_type,
            this.colship_via,
            this.coldate_submitted,
            this.colsubmitter,
            this.colpdflink,
            this.colxlslink});
            this.grvRfqList.GridControl = this.grdRfqList;
            this.grvRfqList.GroupCount = 1;
            this.grvRfqList.Name = "grvRfqList";
            this.grvRfqList.OptionsBehavior.ReadOnly = true;
            this.grvRfqList.OptionsView.ShowAutoFilterRow = true;
            this.grvRfqList.OptionsView.ShowDetailButtons = false;
            this.grvRfqList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colnumber, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colnumber
            // 
            this.colnumber.Caption = "Number";
            this.colnumber.FieldName = "number";
            this.colnumber.Name = "colnumber";
            this.colnumber.Visible = true;
            this.colnumber.VisibleIndex = 0;
            this.colnumber.Width = 95;
            // 
            // colname
            // 
            this.colname.Caption = "Name";
            this.colname.FieldName = "name";
            this.colname.Name = "colname";
            this.colname.Visible = true;
            this.colname.VisibleIndex = 0;
            this.colname.Width = 95;
            // 
            // colitem_count
            // 
            this.colitem_count.AppearanceCell.Options.UseTextOptions = true;
            this.colitem_count.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colitem_count.AppearanceHeader.Options.UseTextOptions = true;
            this.colitem_count.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colitem_count.Caption = "Item #";
            this.colitem_count.FieldName = "item_count";
            this.colitem_count.Name = "colitem_count";
            this.colitem_count.Visible = true;
            this.colitem_count.VisibleIndex = 1;
            this.colitem_count.Width = 95;
            // 
            // colworkflow_status
            // 
            this.colworkflow_status.Caption = "Status";
            this.colworkflow_status.FieldName = "workflow_status";
            this.colworkflow_status.Name = "colworkflow_status";
            this.colworkflow_status.Visible = true;
            this.colworkflow_status.VisibleIndex = 2;
            this.colworkflow_status.Width = 95;
            // 
            // coldate_respond_by
            // 
            this.coldate_respond_by.Caption = "Respond By";
            this.coldate_respond_by.FieldName = "date_respond_by";
            this.coldate_respond_by.Name = "coldate_respond_by";
            this.coldate_respond_by.Visible = true;
            this.coldate_respond_by.VisibleIndex = 3;
            this.coldate_respond_by.Width = 95;
            // 
            // colvendorname
            // 
            this.colvendorname.Caption = "Vendor Name";
            this.colvendorname.FieldName = "vendor_name";
            this.colvendorname.Name = "colvendorname";
            this.colvendorname.Visible = true;
            this.colvendorname.VisibleIndex = 4;
            this.colvendorname.Width = 95;
            // 
            // coldelivery_location_type
            // 
            this.coldelivery_location_type.Caption = "Deliver To";
            this.coldelivery_location_type.FieldName = "delivery_location_type";
            this.coldelivery_location_type.Name = "coldelivery_location_type";
            this.coldelivery_location_type.Visible = true;
            this.coldelivery_location_type.VisibleIndex = 5;
            this.coldelivery_location_type.Width = 95;
            // 
            // colship_via
            // 
            this.colship_via.Caption = "Ship Via";
            this.colship_via.FieldName = "ship_via";
            this.colship_via.Name = "colship_via";
            this.colship_via.Visible = true;
            this.colship_via.VisibleIndex = 6;
            this.colship_via.Width = 95;
            // 
            // coldate_submitted
            // 
            this.coldate_submitted.Caption = "Date Submitted";
            this.coldate_submitted.FieldName = "date_submitted";
            this.coldate_submitted.Name = "coldate_submitted";
            this.coldate_submitted.Visible = true;
            this.coldate_submitted.VisibleIndex = 7;
            this.coldate_submitted.Width = 95;
            // 
            // colsubmitter
            // 
            this.colsubmitter.Caption = "Submitter";
            this.colsubmitter.FieldName = "submitter";
            this.colsubmitter.Name = "colsubmitter";
            this.colsubmitter.Visible = true;
            this.colsubmitter.VisibleIndex = 8;
            this.colsubmitter.Width = 182;
            // 
            // colpdflink
            // 
            this.colpdflink.AppearanceHeader.Options.UseTextOptions = true;
            this.colpdflink.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colpdflink.Caption = "PDF";
            this.colpdflink.ColumnEdit = this.btnPdfLink;
            this.colpdflink.CustomizationCaption = "PDF";
            this.colpdflink.FieldName = "pdf_link";
            this.colpdflink.Name = "colpdflink";
            this.colpdflink.Visible = true;
            this.colpdflink.VisibleIndex = 9;
            this.colpdflink.Width = 57;
            // 
            // btnPdfLink
            // 
            this.btnPdfLink.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.btnPdfLink.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnPdfLink.Name = "btnPdfLink";
            this.btnPdfLink.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnPdfLink.Click += new System.EventHandler(this.btnPdfLink_Click);
            // 
            // colxlslink
            // 
            this.colxlslink.AppearanceHeader.Options.UseTextOptions = true;
            this.colxlslink.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colxlslink.Caption = "XLS";
            this.colxlslink.ColumnEdit = this.btnXlsLink;
            this.colxlslink.FieldName = "excel_link";
            this.colxlslink.Name = "colxlslink";
            this.colxlslink.Visible = true;
            this.colxlslink.VisibleIndex = 10;
            this.colxlslink.Width = 47;
            // 
            // btnXlsLink
            // 
            this.btnXlsLink.AutoHeight = false;
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.btnXlsLink.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnXlsLink.Name = "btnXlsLink";
            this.btnXlsLink.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnXlsLink.Click += new System.EventHandler(this.btnXlsLink_Click);
            // 
            // RFQList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdRfqList);
            this.Controls.Add(this.rgpFilter);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "RFQList";
            this.Size = new System.Drawing.Size(1283, 775);
            this.Load += new System.EventHandler(this.RFQList_Load);
            this.Leave += new System.EventHandler(this.RFQList_Leave);
            this.Controls.SetChildIndex(this.rgpFilter, 0);
            this.Controls.SetChildIndex(this.grdRfqList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgpFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRfqList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvRfqList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPdfLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnXlsLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rFQListItemBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
