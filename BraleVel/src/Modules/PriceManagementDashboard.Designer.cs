namespace BraleVel.Modules
{
    partial class PriceManagementDashboard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.DoughnutSeriesLabel doughnutSeriesLabel1 = new DevExpress.XtraCharts.DoughnutSeriesLabel();
            DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView1 = new DevExpress.XtraCharts.DoughnutSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SeriesDataSourceColorizer seriesDataSourceColorizer1 = new DevExpress.XtraCharts.SeriesDataSourceColorizer();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.DoughnutSeriesLabel doughnutSeriesLabel2 = new DevExpress.XtraCharts.DoughnutSeriesLabel();
            DevExpress.XtraCharts.DoughnutSeriesView doughnutSeriesView2 = new DevExpress.XtraCharts.DoughnutSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PieSeriesLabel pieSeriesLabel1 = new DevExpress.XtraCharts.PieSeriesLabel();
            DevExpress.XtraCharts.PieSeriesView pieSeriesView1 = new DevExpress.XtraCharts.PieSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceManagementDashboard));
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn1 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn2 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 55F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn3 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn4 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn5 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn6 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn7 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn8 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn9 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);
            DevExpress.Utils.Layout.TablePanelColumn tablePanelColumn10 = new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F);

            DevExpress.Utils.Layout.TablePanelRow tablePanelRow1 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow2 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow3 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow4 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow5 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow6 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow7 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow8 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow9 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);
            DevExpress.Utils.Layout.TablePanelRow tablePanelRow10 = new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F);

            // main layout
            this.tblContent = new DevExpress.Utils.Layout.TablePanel();

            // profile item statuses
            this.grpProfileItemStatuses = new DevExpress.XtraEditors.GroupControl();

            // chart panel
            this.tablePanel2 = new DevExpress.Utils.Layout.TablePanel();
            this.lblTotalItems = new DevExpress.XtraEditors.LabelControl();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.garrarenPieChartBindingSource = new System.Windows.Forms.BindingSource(this.components);

            // applied updates
            this.grpAppliedUpdates = new DevExpress.XtraEditors.GroupControl();
            this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            this.hlDownloadReport = new DevExpress.XtraEditors.HyperLinkEdit();
            this.catalogUpdateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataNavigator = new DevExpress.XtraEditors.DataNavigator();
            this.chartStatus = new DevExpress.XtraCharts.ChartControl();
            this.statusCountsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chartApplied = new DevExpress.XtraCharts.ChartControl();
            this.appliedItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
            this.lblSupplierGroup = new DevExpress.XtraEditors.LabelControl();
            this.lblDatePublished = new DevExpress.XtraEditors.LabelControl();
            this.lblFileType = new DevExpress.XtraEditors.LabelControl();
            this.lblDateApplied = new DevExpress.XtraEditors.LabelControl();

            // quick links + stats
            this.grpKeyAddinStats = new DevExpress.XtraEditors.GroupControl();
            this.tblKeyAddinStats = new DevExpress.Utils.Layout.TablePanel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProfileLastSync = new DevExpress.XtraEditors.LabelControl();
            this.lblVendorQuoteApplied = new DevExpress.XtraEditors.LabelControl();
            this.lblVendorQuotes = new DevExpress.XtraEditors.LabelControl();
            this.lblUnappliedUpdates = new DevExpress.XtraEditors.LabelControl();
            this.btnViewReports = new DevExpress.XtraEditors.SimpleButton();
            this.btnApplyQuote = new DevExpress.XtraEditors.SimpleButton();
            this.btnApplyPU = new DevExpress.XtraEditors.SimpleButton();
            this.lblQuickLinks = new DevExpress.XtraEditors.LabelControl();

            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblContent)).BeginInit();
            this.tblContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpProfileItemStatuses)).BeginInit();
            this.grpProfileItemStatuses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).BeginInit();
            this.tablePanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garrarenPieChartBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAppliedUpdates)).BeginInit();
            this.grpAppliedUpdates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
            this.tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlDownloadReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.catalogUpdateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCountsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartApplied)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appliedItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpKeyAddinStats)).BeginInit();
            this.grpKeyAddinStats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblKeyAddinStats)).BeginInit();
            this.tblKeyAddinStats.SuspendLayout();
            this.SuspendLayout();
            this.mvvmContext.ViewModelType = typeof(BraleVel.ViewModels.PriceManagementDashboardViewModel);

            // tblContent
            this.tblContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.tblContent.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            tablePanelColumn1,
            tablePanelColumn2,
            tablePanelColumn3,
            tablePanelColumn4,
            tablePanelColumn5,
            tablePanelColumn6,
            tablePanelColumn7,
            tablePanelColumn8,
            tablePanelColumn9,
            tablePanelColumn10});
            this.tblContent.Controls.Add(this.grpProfileItemStatuses);
            this.tblContent.Controls.Add(this.grpAppliedUpdates);
            this.tblContent.Controls.Add(this.grpKeyAddinStats);
            this.tblContent.Controls.Add(this.btnViewReports);
            this.tblContent.Controls.Add(this.btnApplyQuote);
            this.tblContent.Controls.Add(this.btnApplyPU);
            this.tblContent.Controls.Add(this.lblQuickLinks);
            this.tblContent.Location = new System.Drawing.Point(0, 46);
            this.tblContent.Name = "tblContent";
            this.tblContent.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            tablePanelRow1,
            tablePanelRow2,
            tablePanelRow3,
            tablePanelRow4,
            tablePanelRow5,
            tablePanelRow6,
            tablePanelRow7,
            tablePanelRow8,
            tablePanelRow9,
            tablePanelRow10});
            this.tblContent.Size = new System.Drawing.Size(1492, 684);
            this.tblContent.TabIndex = 2;

            // grpProfileItemStatuses
            this.grpProfileItemStatuses.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpProfileItemStatuses.AppearanceCaption.Options.UseFont = true;
            this.tblContent.SetColumn(this.grpProfileItemStatuses, 0);
            this.tblContent.SetColumnSpan(this.grpProfileItemStatuses, 5);
            this.grpProfileItemStatuses.Controls.Add(this.tablePanel2);
            this.grpProfileItemStatuses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpProfileItemStatuses.Location = new System.Drawing.Point(3, 321);
            this.grpProfileItemStatuses.Name = "grpProfileItemStatuses";
            this.tblContent.SetRow(this.grpProfileItemStatuses, 5);
            this.tblContent.SetRowSpan(this.grpProfileItemStatuses, 5);
            this.grpProfileItemStatuses.Size = new System.Drawing.Size(748, 360);
            this.grpProfileItemStatuses.TabIndex = 6;
            this.grpProfileItemStatuses.Text = "GARRAREN Profile Item Statuses";

            // tablePanel2
            this.tablePanel2.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50.52F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 49.48F)});
            this.tablePanel2.Controls.Add(this.lblTotalItems);
            this.tablePanel2.Controls.Add(this.chartControl1);
            this.tablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel2.Location = new System.Drawing.Point(2, 23);
            this.tablePanel2.Name = "tablePanel2";
            this.tablePanel2.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 100F)});
            this.tablePanel2.Size = new System.Drawing.Size(744, 335);
            this.tablePanel2.TabIndex = 1;

            // lblTotalItems
            this.lblTotalItems.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalItems.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTotalItems.Appearance.Options.UseFont = true;
            this.lblTotalItems.Appearance.Options.UseForeColor = true;
            this.tablePanel2.SetColumn(this.lblTotalItems, 0);
            this.tablePanel2.SetColumnSpan(this.lblTotalItems, 2);
            this.lblTotalItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotalItems.Location = new System.Drawing.Point(3, 3);
            this.lblTotalItems.Name = "lblTotalItems";
            this.tablePanel2.SetRow(this.lblTotalItems, 0);
            this.lblTotalItems.Size = new System.Drawing.Size(738, 20);
            this.lblTotalItems.TabIndex = 1;
            this.lblTotalItems.Text = "0";

            // chartControl1
            this.chartControl1.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel2.SetColumn(this.chartControl1, 0);
            this.tablePanel2.SetColumnSpan(this.chartControl1, 2);
            this.chartControl1.DataSource = this.garrarenPieChartBindingSource;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl1.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Bottom;
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Location = new System.Drawing.Point(3, 29);
            this.chartControl1.Name = "chartControl1";
            this.tablePanel2.SetRow(this.chartControl1, 1);
            series1.ArgumentDataMember = "Argument";
            doughnutSeriesLabel1.TextPattern = "{V}";
            series1.Label = doughnutSeriesLabel1;
            series1.LegendTextPattern = "{A}";
            series1.Name = "Series 1";
            series1.ValueDataMembersSerializable = "Value";
            series1.View = doughnutSeriesView1;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series1 };

            this.chartControl1.SeriesTemplate.ArgumentDataMember = "Argument";
            this.chartControl1.SeriesTemplate.ColorDataMember = "Color.Name";
            sideBySideBarSeriesLabel1.TextPattern = "{V}";
            this.chartControl1.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.chartControl1.SeriesTemplate.LegendTextPattern = "{A}";
            seriesDataSourceColorizer1.SeriesColorMember = "Color.Name";
            seriesDataSourceColorizer1.SeriesKeyMember = "Argument";
            this.chartControl1.SeriesTemplate.SeriesColorizer = seriesDataSourceColorizer1;
            this.chartControl1.SeriesTemplate.ValueDataMembersSerializable = "Value";
            this.chartControl1.Size = new System.Drawing.Size(738, 303);
            this.chartControl1.TabIndex = 0;
            this.garrarenPieChartBindingSource.DataSource = typeof(BraneNo.Charts.GarrarenPieChart);

            // grpAppliedUpdates
            this.grpAppliedUpdates.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAppliedUpdates.AppearanceCaption.Options.UseFont = true;
            this.tblContent.SetColumn(this.grpAppliedUpdates, 5);
            this.tblContent.SetColumnSpan(this.grpAppliedUpdates, 5);
            this.grpAppliedUpdates.Controls.Add(this.tablePanel1);
            this.grpAppliedUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAppliedUpdates.Location = new System.Drawing.Point(756, 175);
            this.grpAppliedUpdates.Name = "grpAppliedUpdates";
            this.tblContent.SetRow(this.grpAppliedUpdates, 3);
            this.tblContent.SetRowSpan(this.grpAppliedUpdates, 7);
            this.grpAppliedUpdates.Size = new System.Drawing.Size(733, 506);
            this.grpAppliedUpdates.TabIndex = 5;
            this.grpAppliedUpdates.Text = "Previously Applied GARRAREN Updates";

            // tablePanel1
            this.tablePanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tablePanel1.Appearance.Options.UseBackColor = true;
            this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 37F)});
            this.tablePanel1.Controls.Add(this.hlDownloadReport);
            this.tablePanel1.Controls.Add(this.dataNavigator);
            this.tablePanel1.Controls.Add(this.chartStatus);
            this.tablePanel1.Controls.Add(this.chartApplied);
            this.tablePanel1.Controls.Add(this.labelControl5);
            this.tablePanel1.Controls.Add(this.lblItemCount);
            this.tablePanel1.Controls.Add(this.lblSupplierGroup);
            this.tablePanel1.Controls.Add(this.lblDatePublished);
            this.tablePanel1.Controls.Add(this.lblFileType);
            this.tablePanel1.Controls.Add(this.lblDateApplied);
            this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanel1.Location = new System.Drawing.Point(2, 23);
            this.tablePanel1.Name = "tablePanel1";
            this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F)});
            this.tablePanel1.Size = new System.Drawing.Size(729, 481);
            this.tablePanel1.TabIndex = 0;

            // hlDownloadReport
            this.tablePanel1.SetColumn(this.hlDownloadReport, 1);
            this.hlDownloadReport.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.catalogUpdateBindingSource, "ReportUrl", true));
            this.hlDownloadReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlDownloadReport.Location = new System.Drawing.Point(273, 203);
            this.hlDownloadReport.Name = "hlDownloadReport";
            this.hlDownloadReport.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hlDownloadReport.Properties.Appearance.Options.UseBackColor = true;
            this.hlDownloadReport.Properties.Appearance.Options.UseTextOptions = true;
            this.hlDownloadReport.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hlDownloadReport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hlDownloadReport.Properties.Caption = "View Post-Update Report";
            this.tablePanel1.SetRow(this.hlDownloadReport, 5);
            this.hlDownloadReport.Size = new System.Drawing.Size(184, 18);
            this.hlDownloadReport.TabIndex = 9;

            this.catalogUpdateBindingSource.DataSource = typeof(BraneNo.Models.CatalogUpdate);

            // dataNavigator
            this.dataNavigator.Buttons.Append.Enabled = false;
            this.dataNavigator.Buttons.Append.Visible = false;
            this.dataNavigator.Buttons.CancelEdit.Enabled = false;
            this.dataNavigator.Buttons.CancelEdit.Visible = false;
            this.dataNavigator.Buttons.EndEdit.Enabled = false;
            this.dataNavigator.Buttons.EndEdit.Visible = false;
            this.dataNavigator.Buttons.NextPage.Enabled = false;
            this.dataNavigator.Buttons.NextPage.Visible = false;
            this.dataNavigator.Buttons.PrevPage.Enabled = false;
            this.dataNavigator.Buttons.PrevPage.Visible = false;
            this.dataNavigator.Buttons.Remove.Enabled = false;
            this.dataNavigator.Buttons.Remove.Visible = false;
            this.tablePanel1.SetColumn(this.dataNavigator, 1);
            this.dataNavigator.DataSource = this.catalogUpdateBindingSource;
            this.dataNavigator.Location = new System.Drawing.Point(273, 450);
            this.dataNavigator.Name = "dataNavigator";
            this.tablePanel1.SetRow(this.dataNavigator, 11);
            this.dataNavigator.Size = new System.Drawing.Size(184, 20);
            this.dataNavigator.TabIndex = 8;
            this.dataNavigator.Text = "dataNavigator1";

            // chartStatus
            this.chartStatus.BackColor = System.Drawing.Color.Transparent;
            this.chartStatus.BorderOptions.Color = System.Drawing.Color.Transparent;
            this.tablePanel1.SetColumn(this.chartStatus, 2);
            this.chartStatus.DataSource = this.statusCountsBindingSource;
            this.chartStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartStatus.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chartStatus.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Bottom;
            this.chartStatus.Legend.Name = "Default Legend";
            this.chartStatus.Location = new System.Drawing.Point(462, 83);
            this.chartStatus.Name = "chartStatus";
            this.tablePanel1.SetRow(this.chartStatus, 2);
            this.tablePanel1.SetRowSpan(this.chartStatus, 10);
            series2.ArgumentDataMember = "Argument";
            doughnutSeriesLabel2.TextPattern = "{V}";
            series2.Label = doughnutSeriesLabel2;
            series2.LegendTextPattern = "{A}";
            series2.Name = "Status Counts";
            series2.ValueDataMembersSerializable = "Value";
            series2.View = doughnutSeriesView2;
            this.chartStatus.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series2 };
            this.chartStatus.Size = new System.Drawing.Size(264, 395);
            this.chartStatus.TabIndex = 7;
            this.statusCountsBindingSource.DataMember = "StatusCounts";
            this.statusCountsBindingSource.DataSource = this.catalogUpdateBindingSource;

            // chartApplied
            this.chartApplied.BackColor = System.Drawing.Color.Transparent;
            this.chartApplied.BorderOptions.Color = System.Drawing.Color.Transparent;
            this.tablePanel1.SetColumn(this.chartApplied, 0);
            this.chartApplied.DataSource = this.appliedItemsBindingSource;
            this.chartApplied.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartApplied.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Center;
            this.chartApplied.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.Bottom;
            this.chartApplied.Legend.HorizontalIndent = 2;
            this.chartApplied.Legend.Name = "Default Legend";
            this.chartApplied.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartApplied.Location = new System.Drawing.Point(3, 83);
            this.chartApplied.Name = "chartApplied";
            this.tablePanel1.SetRow(this.chartApplied, 2);
            this.tablePanel1.SetRowSpan(this.chartApplied, 10);
            series3.ArgumentDataMember = "Argument";
            pieSeriesLabel1.TextPattern = "{V}";
            series3.Label = pieSeriesLabel1;
            series3.LegendTextPattern = "{A}";
            series3.Name = "Applied Updates";
            series3.ValueDataMembersSerializable = "Value";
            series3.View = pieSeriesView1;
            this.chartApplied.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series3 };
            this.chartApplied.SeriesTemplate.ArgumentDataMember = "Argument";
            this.chartApplied.SeriesTemplate.ColorDataMember = "Color.Name";
            this.chartApplied.SeriesTemplate.ValueDataMembersSerializable = "Value";
            this.chartApplied.Size = new System.Drawing.Size(264, 395);
            this.chartApplied.TabIndex = 6;
            this.appliedItemsBindingSource.DataMember = "AppliedItems";
            this.appliedItemsBindingSource.DataSource = this.catalogUpdateBindingSource;

            // labelControl5
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel1.SetColumn(this.labelControl5, 1);
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Location = new System.Drawing.Point(273, 163);
            this.labelControl5.Name = "labelControl5";
            this.tablePanel1.SetRow(this.labelControl5, 4);
            this.labelControl5.Size = new System.Drawing.Size(184, 34);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Total Records in Update File";

            // lblItemCount
            this.lblItemCount.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemCount.Appearance.Options.UseFont = true;
            this.lblItemCount.Appearance.Options.UseTextOptions = true;
            this.lblItemCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tablePanel1.SetColumn(this.lblItemCount, 1);
            this.lblItemCount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.catalogUpdateBindingSource, "TotalFormatted", true));
            this.lblItemCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItemCount.Location = new System.Drawing.Point(273, 123);
            this.lblItemCount.Name = "lblItemCount";
            this.tablePanel1.SetRow(this.lblItemCount, 3);
            this.lblItemCount.Size = new System.Drawing.Size(184, 34);
            this.lblItemCount.TabIndex = 4;
            this.lblItemCount.Text = "0";

            // lblSupplierGroup
            this.lblSupplierGroup.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSupplierGroup.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblSupplierGroup, 2);
            this.lblSupplierGroup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.catalogUpdateBindingSource, "SupplierGroup", true));
            this.lblSupplierGroup.Location = new System.Drawing.Point(471, 53);
            this.lblSupplierGroup.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.lblSupplierGroup.Name = "lblSupplierGroup";
            this.tablePanel1.SetRow(this.lblSupplierGroup, 1);
            this.lblSupplierGroup.Size = new System.Drawing.Size(95, 14);
            this.lblSupplierGroup.TabIndex = 3;
            this.lblSupplierGroup.Text = "Supplier Group:";

            // lblDatePublished
            this.lblDatePublished.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatePublished.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblDatePublished, 2);
            this.lblDatePublished.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.catalogUpdateBindingSource, "PublishedFormatted", true));
            this.lblDatePublished.Location = new System.Drawing.Point(471, 13);
            this.lblDatePublished.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.lblDatePublished.Name = "lblDatePublished";
            this.tablePanel1.SetRow(this.lblDatePublished, 0);
            this.lblDatePublished.Size = new System.Drawing.Size(96, 14);
            this.lblDatePublished.TabIndex = 2;
            this.lblDatePublished.Text = "Date Published:";

            // lblFileType
            this.lblFileType.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileType.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblFileType, 0);
            this.lblFileType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.catalogUpdateBindingSource, "Type", true));
            this.lblFileType.Location = new System.Drawing.Point(12, 53);
            this.lblFileType.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.lblFileType.Name = "lblFileType";
            this.tablePanel1.SetRow(this.lblFileType, 1);
            this.lblFileType.Size = new System.Drawing.Size(104, 14);
            this.lblFileType.TabIndex = 1;
            this.lblFileType.Text = "Update File Type:";

            // lblDateApplied
            this.lblDateApplied.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateApplied.Appearance.Options.UseFont = true;
            this.tablePanel1.SetColumn(this.lblDateApplied, 0);
            this.lblDateApplied.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.catalogUpdateBindingSource, "AppliedFormatted", true));
            this.lblDateApplied.Location = new System.Drawing.Point(12, 13);
            this.lblDateApplied.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.lblDateApplied.Name = "lblDateApplied";
            this.tablePanel1.SetRow(this.lblDateApplied, 0);
            this.lblDateApplied.Size = new System.Drawing.Size(83, 14);
            this.lblDateApplied.TabIndex = 0;
            this.lblDateApplied.Text = "Date Applied:";

            // grpKeyAddinStats
            this.grpKeyAddinStats.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpKeyAddinStats.AppearanceCaption.Options.UseFont = true;
            this.tblContent.SetColumn(this.grpKeyAddinStats, 0);
            this.tblContent.SetColumnSpan(this.grpKeyAddinStats, 5);
            this.grpKeyAddinStats.Controls.Add(this.tblKeyAddinStats);
            this.grpKeyAddinStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpKeyAddinStats.Location = new System.Drawing.Point(3, 175);
            this.grpKeyAddinStats.Name = "grpKeyAddinStats";
            this.tblContent.SetRow(this.grpKeyAddinStats, 3);
            this.tblContent.SetRowSpan(this.grpKeyAddinStats, 2);
            this.grpKeyAddinStats.Size = new System.Drawing.Size(748, 140);
            this.grpKeyAddinStats.TabIndex = 4;
            this.grpKeyAddinStats.Text = "Key Profile Stats";

            // tblKeyAddinStats
            this.tblKeyAddinStats.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F),
            new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 25F)});
            this.tblKeyAddinStats.Controls.Add(this.labelControl4);
            this.tblKeyAddinStats.Controls.Add(this.labelControl3);
            this.tblKeyAddinStats.Controls.Add(this.labelControl2);
            this.tblKeyAddinStats.Controls.Add(this.labelControl1);
            this.tblKeyAddinStats.Controls.Add(this.lblProfileLastSync);
            this.tblKeyAddinStats.Controls.Add(this.lblVendorQuoteApplied);
            this.tblKeyAddinStats.Controls.Add(this.lblVendorQuotes);
            this.tblKeyAddinStats.Controls.Add(this.lblUnappliedUpdates);
            this.tblKeyAddinStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblKeyAddinStats.Location = new System.Drawing.Point(2, 23);
            this.tblKeyAddinStats.Name = "tblKeyAddinStats";
            this.tblKeyAddinStats.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 60F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F),
            new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 26F)});
            this.tblKeyAddinStats.Size = new System.Drawing.Size(744, 115);
            this.tblKeyAddinStats.TabIndex = 0;

            // labelControl4
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tblKeyAddinStats.SetColumn(this.labelControl4, 3);
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(561, 66);
            this.labelControl4.Name = "labelControl4";
            this.tblKeyAddinStats.SetRow(this.labelControl4, 1);
            this.tblKeyAddinStats.SetRowSpan(this.labelControl4, 2);
            this.labelControl4.Size = new System.Drawing.Size(180, 14);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Profile Last Sent to GARRAREN";

            // labelControl3
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tblKeyAddinStats.SetColumn(this.labelControl3, 2);
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(375, 66);
            this.labelControl3.Name = "labelControl3";
            this.tblKeyAddinStats.SetRow(this.labelControl3, 1);
            this.tblKeyAddinStats.SetRowSpan(this.labelControl3, 2);
            this.labelControl3.Size = new System.Drawing.Size(180, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "Vendor Quote Applied";
            this.labelControl3.Visible = false;

            // labelControl2
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tblKeyAddinStats.SetColumn(this.labelControl2, 1);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(189, 66);
            this.labelControl2.Name = "labelControl2";
            this.tblKeyAddinStats.SetRow(this.labelControl2, 1);
            this.tblKeyAddinStats.SetRowSpan(this.labelControl2, 2);
            this.labelControl2.Size = new System.Drawing.Size(180, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Vendor Quotes Since Last Login";

            // labelControl1
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tblKeyAddinStats.SetColumn(this.labelControl1, 0);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(3, 66);
            this.labelControl1.Name = "labelControl1";
            this.tblKeyAddinStats.SetRow(this.labelControl1, 1);
            this.tblKeyAddinStats.SetRowSpan(this.labelControl1, 2);
            this.labelControl1.Size = new System.Drawing.Size(180, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Unapplied Price Updates";

            // lblProfileLastSync
            this.lblProfileLastSync.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProfileLastSync.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblProfileLastSync.Appearance.Options.UseFont = true;
            this.lblProfileLastSync.Appearance.Options.UseForeColor = true;
            this.lblProfileLastSync.Appearance.Options.UseTextOptions = true;
            this.lblProfileLastSync.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblProfileLastSync.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblProfileLastSync.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tblKeyAddinStats.SetColumn(this.lblProfileLastSync, 3);
            this.lblProfileLastSync.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProfileLastSync.Location = new System.Drawing.Point(561, 3);
            this.lblProfileLastSync.Name = "lblProfileLastSync";
            this.tblKeyAddinStats.SetRow(this.lblProfileLastSync, 0);
            this.lblProfileLastSync.Size = new System.Drawing.Size(180, 57);
            this.lblProfileLastSync.TabIndex = 3;
            this.lblProfileLastSync.Text = "0";

            // lblVendorQuoteApplied
            this.lblVendorQuoteApplied.Appearance.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendorQuoteApplied.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblVendorQuoteApplied.Appearance.Options.UseFont = true;
            this.lblVendorQuoteApplied.Appearance.Options.UseForeColor = true;
            this.lblVendorQuoteApplied.Appearance.Options.UseTextOptions = true;
            this.lblVendorQuoteApplied.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tblKeyAddinStats.SetColumn(this.lblVendorQuoteApplied, 2);
            this.lblVendorQuoteApplied.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVendorQuoteApplied.Location = new System.Drawing.Point(375, 3);
            this.lblVendorQuoteApplied.Name = "lblVendorQuoteApplied";
            this.tblKeyAddinStats.SetRow(this.lblVendorQuoteApplied, 0);
            this.lblVendorQuoteApplied.Size = new System.Drawing.Size(180, 57);
            this.lblVendorQuoteApplied.TabIndex = 2;
            this.lblVendorQuoteApplied.Text = "0";
            this.lblVendorQuoteApplied.Visible = false;

            // lblVendorQuotes
            this.lblVendorQuotes.Appearance.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVendorQuotes.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblVendorQuotes.Appearance.Options.UseFont = true;
            this.lblVendorQuotes.Appearance.Options.UseForeColor = true;
            this.lblVendorQuotes.Appearance.Options.UseTextOptions = true;
            this.lblVendorQuotes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tblKeyAddinStats.SetColumn(this.lblVendorQuotes, 1);
            this.lblVendorQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVendorQuotes.Location = new System.Drawing.Point(189, 3);
            this.lblVendorQuotes.Name = "lblVendorQuotes";
            this.tblKeyAddinStats.SetRow(this.lblVendorQuotes, 0);
            this.lblVendorQuotes.Size = new System.Drawing.Size(180, 57);
            this.lblVendorQuotes.TabIndex = 1;
            this.lblVendorQuotes.Text = "0";

            // lblUnappliedUpdates
            this.lblUnappliedUpdates.Appearance.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnappliedUpdates.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblUnappliedUpdates.Appearance.Options.UseFont = true;
            this.lblUnappliedUpdates.Appearance.Options.UseForeColor = true;
            this.lblUnappliedUpdates.Appearance.Options.UseTextOptions = true;
            this.lblUnappliedUpdates.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tblKeyAddinStats.SetColumn(this.lblUnappliedUpdates, 0);
            this.lblUnappliedUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnappliedUpdates.Location = new System.Drawing.Point(3, 3);
            this.lblUnappliedUpdates.Name = "lblUnappliedUpdates";
            this.tblKeyAddinStats.SetRow(this.lblUnappliedUpdates, 0);
            this.lblUnappliedUpdates.Size = new System.Drawing.Size(180, 57);
            this.lblUnappliedUpdates.TabIndex = 0;
            this.lblUnappliedUpdates.Text = "0";

            // btnViewReports
            this.tblContent.SetColumn(this.btnViewReports, 7);
            this.tblContent.SetColumnSpan(this.btnViewReports, 2);
            this.btnViewReports.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnViewReports.ImageOptions.ImageToTextIndent = 20;
            this.btnViewReports.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnViewReports.ImageOptions.SvgImage")));
            this.btnViewReports.Location = new System.Drawing.Point(1099, 43);
            this.btnViewReports.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnViewReports.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnViewReports.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            this.btnViewReports.Name = "btnViewReports";
            this.tblContent.SetRow(this.btnViewReports, 1);
            this.tblContent.SetRowSpan(this.btnViewReports, 2);
            this.btnViewReports.Size = new System.Drawing.Size(196, 111);
            this.btnViewReports.TabIndex = 3;
            this.btnViewReports.Text = "View Database Reports ";

            // btnApplyQuote
            this.tblContent.SetColumn(this.btnApplyQuote, 4);
            this.tblContent.SetColumnSpan(this.btnApplyQuote, 2);
            this.btnApplyQuote.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnApplyQuote.ImageOptions.ImageToTextIndent = 20;
            this.btnApplyQuote.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApplyQuote.ImageOptions.SvgImage")));
            this.btnApplyQuote.Location = new System.Drawing.Point(656, 43);
            this.btnApplyQuote.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnApplyQuote.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnApplyQuote.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            this.btnApplyQuote.Name = "btnApplyQuote";
            this.tblContent.SetRow(this.btnApplyQuote, 1);
            this.tblContent.SetRowSpan(this.btnApplyQuote, 2);
            this.btnApplyQuote.Size = new System.Drawing.Size(195, 111);
            this.btnApplyQuote.TabIndex = 2;
            this.btnApplyQuote.Text = "Apply a Vendor Quote";
            this.btnApplyQuote.Click += new System.EventHandler(this.btnApplyQuote_Click);

            // btnApplyPU
            this.tblContent.SetColumn(this.btnApplyPU, 1);
            this.tblContent.SetColumnSpan(this.btnApplyPU, 2);
            this.btnApplyPU.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnApplyPU.ImageOptions.ImageToTextIndent = 20;
            this.btnApplyPU.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnApplyPU.ImageOptions.SvgImage")));
            this.btnApplyPU.Location = new System.Drawing.Point(198, 43);
            this.btnApplyPU.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnApplyPU.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnApplyPU.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            this.btnApplyPU.Name = "btnApplyPU";
            this.tblContent.SetRow(this.btnApplyPU, 1);
            this.tblContent.SetRowSpan(this.btnApplyPU, 2);
            this.btnApplyPU.Size = new System.Drawing.Size(210, 111);
            this.btnApplyPU.TabIndex = 1;
            this.btnApplyPU.Text = "Apply a Price Update";
            this.btnApplyPU.Click += new System.EventHandler(this.btnApplyPU_Click);

            // lblQuickLinks
            this.lblQuickLinks.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuickLinks.Appearance.Options.UseFont = true;
            this.tblContent.SetColumn(this.lblQuickLinks, 0);
            this.lblQuickLinks.Location = new System.Drawing.Point(3, 4);
            this.lblQuickLinks.Name = "lblQuickLinks";
            this.tblContent.SetRow(this.lblQuickLinks, 0);
            this.lblQuickLinks.Size = new System.Drawing.Size(302, 18);
            this.lblQuickLinks.TabIndex = 0;
            this.lblQuickLinks.Text = "Quick Links - What would you like to do?";

            // PriceManagementDashboard
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblContent);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PriceManagementDashboard";
            this.Size = new System.Drawing.Size(1492, 733);
            this.Controls.SetChildIndex(this.tblContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblContent)).EndInit();
            this.tblContent.ResumeLayout(false);
            this.tblContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpProfileItemStatuses)).EndInit();
            this.grpProfileItemStatuses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel2)).EndInit();
            this.tablePanel2.ResumeLayout(false);
            this.tablePanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garrarenPieChartBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAppliedUpdates)).EndInit();
            this.grpAppliedUpdates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
            this.tablePanel1.ResumeLayout(false);
            this.tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hlDownloadReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.catalogUpdateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(doughnutSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusCountsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartApplied)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appliedItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpKeyAddinStats)).EndInit();
            this.grpKeyAddinStats.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tblKeyAddinStats)).EndInit();
            this.tblKeyAddinStats.ResumeLayout(false);
            this.tblKeyAddinStats.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.Utils.Layout.TablePanel tblContent;
        private DevExpress.XtraEditors.GroupControl grpProfileItemStatuses;
        private DevExpress.XtraEditors.GroupControl grpAppliedUpdates;
        private DevExpress.XtraEditors.GroupControl grpKeyAddinStats;
        private DevExpress.Utils.Layout.TablePanel tblKeyAddinStats;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProfileLastSync;
        private DevExpress.XtraEditors.LabelControl lblVendorQuoteApplied;
        private DevExpress.XtraEditors.LabelControl lblVendorQuotes;
        private DevExpress.XtraEditors.LabelControl lblUnappliedUpdates;
        private DevExpress.XtraEditors.SimpleButton btnViewReports;
        private DevExpress.XtraEditors.SimpleButton btnApplyQuote;
        private DevExpress.XtraEditors.SimpleButton btnApplyPU;
        private DevExpress.XtraEditors.LabelControl lblQuickLinks;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraCharts.ChartControl chartStatus;
        private DevExpress.XtraCharts.ChartControl chartApplied;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblItemCount;
        private DevExpress.XtraEditors.LabelControl lblSupplierGroup;
        private DevExpress.XtraEditors.LabelControl lblDatePublished;
        private DevExpress.XtraEditors.LabelControl lblFileType;
        private DevExpress.XtraEditors.LabelControl lblDateApplied;
        private DevExpress.XtraEditors.DataNavigator dataNavigator;
        private System.Windows.Forms.BindingSource catalogUpdateBindingSource;
        private System.Windows.Forms.BindingSource appliedItemsBindingSource;
        private DevExpress.XtraEditors.HyperLinkEdit hlDownloadReport;
        private DevExpress.Utils.Layout.TablePanel tablePanel2;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private System.Windows.Forms.BindingSource statusCountsBindingSource;
        private System.Windows.Forms.BindingSource garrarenPieChartBindingSource;
        private DevExpress.XtraEditors.LabelControl lblTotalItems;
    }
}
