/*
 * Lists quotes fetched from a web API in a grid, lets the user download each quote's PDF or XLS
 * file, and opens a comparison view for checked rows. The constructor reads a project identifier
 * from the current Fabrication job's custom data. It then selects the first filter item, which
 * raises the change handler; that handler loads quotes for the job's project, or all quotes for
 * the second item. Each load copies the URLs in a quote's links into pdf_link and excel_link so
 * the grid's button columns can show them. The compare handler collects rows whose is_selected
 * flag the grid's check boxes set.
 */
using BraleVel.API;
using BraleVel.Models;
using BraleVel.Utils;
using BraleVel.ViewModels;
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Fabrication;

namespace BraleVel.Modules
{
    public class QuoteList : BaseModule
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.RadioGroup rgpFilter;
        private DevExpress.XtraEditors.SimpleButton btnCompareSelected;
        private DevExpress.XtraGrid.GridControl grdQuoteList;
        private DevExpress.XtraGrid.Views.Grid.GridView grvQuoteList;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.XtraGrid.Columns.GridColumn colvendornumber;
        private DevExpress.XtraGrid.Columns.GridColumn colvendorname;
        private DevExpress.XtraGrid.Columns.GridColumn colitem_count;
        private DevExpress.XtraGrid.Columns.GridColumn coldate_expires;
        private DevExpress.XtraGrid.Columns.GridColumn colrfq_number;
        private DevExpress.XtraGrid.Columns.GridColumn colproject_number;
        private DevExpress.XtraGrid.Columns.GridColumn coldate_received;
        private DevExpress.XtraGrid.Columns.GridColumn colsubmitter;
        private DevExpress.XtraGrid.Columns.GridColumn colpdflink;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnPdfLink;
        private DevExpress.XtraGrid.Columns.GridColumn colxlslink;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnXlsLink;

        private List<Quote> rfqs = new List<Quote>();
        /// <summary>
        /// Holds the project identifier read in the constructor; the Current Job filter sends it
        /// with the request, and an empty value stops that load.
        /// </summary>
        private string garrarenGuid = string.Empty;

        /// <summary>
        /// Taken from the main form when the control is created; supplies the login used for
        /// downloads and the API token used in the request URL.
        /// </summary>
        private MainViewModel MainViewModel = AppProvider.MainForm.ViewModel;
        public QuoteList() : base(typeof(PlaceHolderViewModel))
        {
            InitializeComponent();

            this.lblTitle.Text = "Quotes";

            var jobInfo = Autodesk.Fabrication.Job.Info;
            int index = 0;
            foreach (CustomJobData item in jobInfo.Custom)
            {
                var data = item.Data;
                if (data.Id > index)
                {
                    index = data.Id;
                }
                // Only the first custom entry with this exact description is used. If the job has
                // none, garrarenGuid stays empty and the Current Job filter reports that the job
                // was never synchronized.
                if (data.Description == "GARRAREN Guid")
                {
                    var garrarenGuidAttribute = item as CustomJobDataStringValue;

                    this.garrarenGuid = garrarenGuidAttribute.Value;
                    break;
                }
            }

            // Must come after garrarenGuid is read, because the change handler it raises uses that
            // value for the first load.
            this.rgpFilter.SelectedIndex = 0;

            this.grvQuoteList.ExpandAllGroups();
        }

        private void btnPdfLink_Click(object sender, EventArgs e)
        {
            // A new client for each click, disposed when the handler returns.
            using var client = new System.Net.WebClient();

            // Clicking the button cell focuses its row, so the focused row is the one whose link
            // is read; the value is null when the load found no PDF QUOTE link for that quote.
            var link = grvQuoteList.GetRowCellValue(grvQuoteList.FocusedRowHandle, "pdf_link");
            
            string currentFile = string.Empty;

            if (link != null)
            {
                currentFile = link.ToString();
            }

            if (string.IsNullOrEmpty(currentFile))
            {
                MessageBox.Show("No PDF file exists for the current selection", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            client.Credentials = new System.Net.NetworkCredential(MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password);

            using var saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "PDF Files|*.pdf";
            // The dialog result is ignored; a cancelled dialog leaves FileName empty, which the
            // next check treats as no download.
            saveFileDialog.ShowDialog();

            if (saveFileDialog.FileName != String.Empty)
            {
                // DownloadFile blocks the UI thread, so a busy screen covers the wait; the finally
                // block closes it even when the download throws, and the error text is shown to
                // the user instead of being rethrown.
                SplashScreenManager.ShowForm(this.ParentForm, typeof(BusyScreen), true, true, false);
                try
                {
                    client.DownloadFile(currentFile, saveFileDialog.FileName);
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

        private void btnXlsLink_Click(object sender, EventArgs e)
        {
            // Same flow as the PDF handler, but reads the excel_link field and offers an .xls
            // filter.
            using var client = new System.Net.WebClient();

            var link = grvQuoteList.GetRowCellValue(grvQuoteList.FocusedRowHandle, "excel_link");

            string currentFile = string.Empty;
 
            if (link != null)
            {
                currentFile = link.ToString();
            }

            if (string.IsNullOrEmpty(currentFile))
            {
                MessageBox.Show("No XLS file exists for the current selection", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            client.Credentials = new System.Net.NetworkCredential(MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password);

            using var saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "XLS Files|*.xls";
            saveFileDialog.ShowDialog();

            if (saveFileDialog.FileName != String.Empty)
            {
                SplashScreenManager.ShowForm(this.ParentForm, typeof(BusyScreen), true, true, false);
                try
                {
                    client.DownloadFile(currentFile, saveFileDialog.FileName);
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

        private void rgpFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.rgpFilter.SelectedIndex == 0)
            {
                if (string.IsNullOrEmpty(garrarenGuid))
                {
                    // Clearing the grid first keeps rows from an earlier All Jobs load from
                    // showing as if they belonged to this job.
                    this.grdQuoteList.DataSource = null;
                    MessageBox.Show("The job was never synchronized with GARRAREN!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    this.grdQuoteList.DataSource = null;

                    Dictionary<string, string> args = new Dictionary<string, string>();

                    // This argument is the only difference between this request and the All Jobs
                    // one, which passes null.
                    args.Add("project", garrarenGuid);
                    // The URL is ApiClient.RootApiPath followed by the configured GetQuotes
                    // template, with the API token formatted into it; the rows of the result are
                    // the quotes.
                    List<Quote> quotes = ApiClient.GetWithModel<Quote>(ApiClient.RootApiPath + string.Format(Database.DatabaseClient.GetConfigValue("GetQuotes"), MainViewModel.LocalSettings.ApiToken), args).rows;

                    foreach (Quote quote in quotes)
                    {
                        // A quote with several links of one type ends up with the last one; a
                        // quote with no matching link keeps whatever value its field already had.
                        foreach (RFQTxDocs link in quote.links)
                        {
                            if (link.type == "XLS QUOTE")
                            {
                                quote.excel_link = link.value;
                            }

                            if (link.type == "PDF QUOTE")
                            {
                                quote.pdf_link = link.value;
                            }
                        }
                    }

                    this.grdQuoteList.DataSource = quotes;

                    this.grvQuoteList.ExpandAllGroups();
                }
            }
            else
            {
                // Passing null instead of a project argument requests quotes without a project
                // restriction.
                var quotes = ApiClient.GetWithModel<Quote>(ApiClient.RootApiPath + string.Format(Database.DatabaseClient.GetConfigValue("GetQuotes"), MainViewModel.LocalSettings.ApiToken), null).rows;

                foreach (Quote quote in quotes)
                {
                    foreach (RFQTxDocs link in quote.links)
                    {
                        if (link.type == "XLS QUOTE")
                        {
                            quote.excel_link = link.value;
                        }

                        if (link.type == "PDF QUOTE")
                        {
                            quote.pdf_link = link.value;
                        }
                    }
                }

                this.grdQuoteList.DataSource = quotes;
                this.grdQuoteList.RefreshDataSource();
                this.grvQuoteList.ExpandAllGroups();
            }
        }

        private void btnCompareSelected_Click(object sender, EventArgs e)
        {
            List<Quote> selectedQuotes = new List<Quote>();

            // DataSource is null when nothing has been loaded, for example after the
            // never-synchronized message, so the handler returns without doing anything.
            var quotes = this.grdQuoteList.DataSource as List<Quote>;
            if (quotes == null)
            {
                return;
            }

            foreach (Quote quote in quotes)
            {
                // is_selected is the grid's CheckBoxSelectorField, so it mirrors the row check
                // boxes.
                if (quote.is_selected)
                {
                    selectedQuotes.Add(quote);
                }
            }

            // With no checked rows nothing opens.
            if (selectedQuotes.Count > 0)
            {
                var quoteWindow = new QuoteCompare(selectedQuotes);

                // The comparison view is added to the main form's container and gets only the
                // checked quotes.
                AppProvider.MainForm.AddUserControlToContainer(quoteWindow);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Rows are sorted by rfq_number, and with GroupCount set to 1 that
        /// sorted column also becomes the grouping, which is why the loaders call ExpandAllGroups.
        /// The view is read-only but uses check-box multi-selection bound to is_selected. The two
        /// button editors are attached to the PDF and XLS columns and wired to the download
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuoteList));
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
            this.btnCompareSelected = new DevExpress.XtraEditors.SimpleButton();
            this.grdQuoteList = new DevExpress.XtraGrid.GridControl();
            this.grvQuoteList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colvendornumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colvendorname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colitem_count = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate_expires = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colrfq_number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colproject_number = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldate_received = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsubmitter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpdflink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnPdfLink = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colxlslink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnXlsLink = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgpFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuoteList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvQuoteList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPdfLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnXlsLink)).BeginInit();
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
            this.rgpFilter.Size = new System.Drawing.Size(324, 33);
            this.rgpFilter.TabIndex = 36;
            this.rgpFilter.SelectedIndexChanged += new System.EventHandler(this.rgpFilter_SelectedIndexChanged);
            // 
            // btnCompareSelected
            // 
            this.btnCompareSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompareSelected.Location = new System.Drawing.Point(1176, 48);
            this.btnCompareSelected.Name = "btnCompareSelected";
            this.btnCompareSelected.Size = new System.Drawing.Size(135, 33);
            this.btnCompareSelected.TabIndex = 37;
            this.btnCompareSelected.Text = "Compare Selected";
            this.btnCompareSelected.Click += new System.EventHandler(this.btnCompareSelected_Click);
            // 
            // grdQuoteList
            // 
            this.grdQuoteList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdQuoteList.Location = new System.Drawing.Point(3, 87);
            this.grdQuoteList.MainView = this.grvQuoteList;
            this.grdQuoteList.Name = "grdQuoteList";
            this.grdQuoteList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnPdfLink,
            this.btnXlsLink});
            this.grdQuoteList.Size = new System.Drawing.Size(1311, 537);
            this.grdQuoteList.TabIndex = 38;
            this.grdQuoteList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvQuoteList});
            // 
            // grvQuoteList
            // 
            this.grvQuoteList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colname,
            this.colvendornumber,
            this.colvendorname,
            this.colitem_count,
            this.coldate_expires,
            this.colrfq_number,
            this.colproject_number,
            this.coldate_received,
            this.colsubmitter,
            this.colpdflink,
            this.colxlslink});
            this.grvQuoteList.GridControl = this.grdQuoteList;
            this.grvQuoteList.GroupCount = 1;
            this.grvQuoteList.Name = "grvQuoteList";
            this.grvQuoteList.OptionsBehavior.ReadOnly = true;
            this.grvQuoteList.OptionsSelection.CheckBoxSelectorField = "is_selected";
            this.grvQuoteList.OptionsSelection.MultiSelect = true;
            this.grvQuoteList.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grvQuoteList.OptionsView.ShowAutoFilterRow = true;
            this.grvQuoteList.OptionsView.ShowDetailButtons = false;
            this.grvQuoteList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colrfq_number, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colname
            // 
            this.colname.Caption = "Quote Name";
            this.colname.FieldName = "name";
            this.colname.Name = "colname";
            this.colname.Visible = true;
            this.colname.VisibleIndex = 1;
            this.colname.Width = 95;
            // 
            // colvendornumber
            // 
            this.colvendornumber.Caption = "Vendor Number";
            this.colvendornumber.FieldName = "vendor_number";
            this.colvendornumber.Name = "colvendornumber";
            this.colvendornumber.Visible = true;
            this.colvendornumber.VisibleIndex = 2;
            // 
            // colvendorname
            // 
            this.colvendorname.Caption = "Vendor Name";
            this.colvendorname.FieldName = "vendor_name";
            this.colvendorname.Name = "colvendorname";
            this.colvendorname.Visible = true;
            this.colvendorname.VisibleIndex = 5;
            this.colvendorname.Width = 95;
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
            this.colitem_count.VisibleIndex = 3;
            this.colitem_count.Width = 95;
            // 
            // coldate_expires
            // 
            this.coldate_expires.Caption = "Expiration Date";
            this.coldate_expires.FieldName = "date_expires";
            this.coldate_expires.Name = "coldate_expires";
            this.coldate_expires.Visible = true;
            this.coldate_expires.VisibleIndex = 4;
            this.coldate_expires.Width = 95;
            // 
            // colrfq_number
            // 
            this.colrfq_number.Caption = "RFQ Number";
            this.colrfq_number.FieldName = "rfq_number";
            this.colrfq_number.Name = "colrfq_number";
            this.colrfq_number.Visible = true;
            this.colrfq_number.VisibleIndex = 5;
            this.colrfq_number.Width = 95;
            // 
            // colproject_number
            // 
            this.colproject_number.Caption = "Project Number";
            this.colproject_number.FieldName = "project_number";
            this.colproject_number.Name = "colproject_number";
            this.colproject_number.Visible = true;
            this.colproject_number.VisibleIndex = 6;
            this.colproject_number.Width = 95;
            // 
            // coldate_received
            // 
            this.coldate_received.Caption = "Date Received";
            this.coldate_received.FieldName = "date_received";
            this.coldate_received.Name = "coldate_received";
            this.coldate_received.Visible = true;
            this.coldate_received.VisibleIndex = 7;
            this.coldate_received.Width = 95;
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
            this.btnPdfLink.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.btnXlsLink.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnXlsLink.Click += new System.EventHandler(this.btnXlsLink_Click);
            // 
            // QuoteList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdQuoteList);
            this.Controls.Add(this.btnCompareSelected);
            this.Controls.Add(this.rgpFilter);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "QuoteList";
            this.Size = new System.Drawing.Size(1314, 627);
            this.Controls.SetChildIndex(this.rgpFilter, 0);
            this.Controls.SetChildIndex(this.btnCompareSelected, 0);
            this.Controls.SetChildIndex(this.grdQuoteList, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgpFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuoteList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvQuoteList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPdfLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnXlsLink)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
