namespace BraleVel.Modules
{
    partial class PriceUpdateStatusReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceUpdateStatusReport));
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            btnManagedByUser = new DevExpress.XtraEditors.SimpleButton();
            btnApplyUpdate = new DevExpress.XtraEditors.SimpleButton();
            btnPriceSheetReport = new DevExpress.XtraEditors.SimpleButton();
            grdPriceUpdateStatusReport = new DevExpress.XtraGrid.GridControl();
            grvPriceUpdateStatusReport = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            btnExclude = new DevExpress.XtraGrid.Columns.GridColumn();
            btnViewPriceChangesReport = new DevExpress.XtraEditors.SimpleButton();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            btnHistory = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)mvvmContext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdPriceUpdateStatusReport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grvPriceUpdateStatusReport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit2).BeginInit();
            SuspendLayout();
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, new DevExpress.XtraEditors.Controls.EditorButtonImageOptions { Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions1.Image") }, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEdit1.Click += repositoryItemButtonEdit1_Click;
            // 
            // btnManagedByUser
            // 
            btnManagedByUser.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnManagedByUser.ImageOptions.Image");
            btnManagedByUser.Location = new System.Drawing.Point(417, 48);
            btnManagedByUser.Name = "btnManagedByUser";
            btnManagedByUser.Size = new System.Drawing.Size(179, 37);
            btnManagedByUser.TabIndex = 5;
            btnManagedByUser.Text = "Managed By User Report";
            btnManagedByUser.Click += btnManagedByUser_Click;
            // 
            // btnApplyUpdate
            // 
            btnApplyUpdate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnApplyUpdate.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnApplyUpdate.ImageOptions.Image");
            btnApplyUpdate.Location = new System.Drawing.Point(1115, 48);
            btnApplyUpdate.Name = "btnApplyUpdate";
            btnApplyUpdate.Size = new System.Drawing.Size(139, 37);
            btnApplyUpdate.TabIndex = 4;
            btnApplyUpdate.Text = "Apply Update";
            btnApplyUpdate.Click += btnApplyUpdate_Click;
            // 
            // btnPriceSheetReport
            // 
            btnPriceSheetReport.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPriceSheetReport.ImageOptions.Image");
            btnPriceSheetReport.Location = new System.Drawing.Point(180, 48);
            btnPriceSheetReport.Name = "btnPriceSheetReport";
            btnPriceSheetReport.Size = new System.Drawing.Size(231, 37);
            btnPriceSheetReport.TabIndex = 3;
            btnPriceSheetReport.Text = "Manufacturer Price Sheet Report";
            btnPriceSheetReport.Click += btnPriceSheetReport_Click;
            // 
            // grdPriceUpdateStatusReport
            // 
            grdPriceUpdateStatusReport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdPriceUpdateStatusReport.Location = new System.Drawing.Point(0, 91);
            grdPriceUpdateStatusReport.MainView = grvPriceUpdateStatusReport;
            grdPriceUpdateStatusReport.Name = "grdPriceUpdateStatusReport";
            grdPriceUpdateStatusReport.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit1, repositoryItemButtonEdit2 });
            grdPriceUpdateStatusReport.Size = new System.Drawing.Size(1257, 619);
            grdPriceUpdateStatusReport.TabIndex = 1;
            grdPriceUpdateStatusReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grvPriceUpdateStatusReport });
            // 
            // grvPriceUpdateStatusReport
            // 
            grvPriceUpdateStatusReport.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, btnExclude, btnHistory });
            grvPriceUpdateStatusReport.GridControl = grdPriceUpdateStatusReport;
            grvPriceUpdateStatusReport.Name = "grvPriceUpdateStatusReport";
            grvPriceUpdateStatusReport.OptionsBehavior.ReadOnly = true;
            grvPriceUpdateStatusReport.OptionsDetail.EnableMasterViewMode = false;
            grvPriceUpdateStatusReport.OptionsView.ShowAutoFilterRow = true;
            grvPriceUpdateStatusReport.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            grvPriceUpdateStatusReport.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "ADSK Id";
            gridColumn1.FieldName = "OrgId";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.ReadOnly = true;
            gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "OrgId", "Total Items = {0}") });
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 93;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "BRATENEX Code";
            gridColumn2.FieldName = "BratenexCode";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.ReadOnly = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 92;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "MFR Part No.";
            gridColumn3.FieldName = "MfrOrderNumber";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.ReadOnly = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 106;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "MFR Name";
            gridColumn4.FieldName = "MfrName";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.ReadOnly = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 149;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Description";
            gridColumn5.FieldName = "Description";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.ReadOnly = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 278;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Current Status";
            gridColumn6.FieldName = "OldStatus";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.ReadOnly = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            gridColumn6.Width = 95;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "New Status";
            gridColumn7.FieldName = "NewStatus";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.ReadOnly = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 6;
            gridColumn7.Width = 68;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Price List";
            gridColumn8.FieldName = "PriceListName";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.ReadOnly = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 7;
            // 
            // btnExclude
            // 
            btnExclude.Caption = "Exclude";
            btnExclude.ColumnEdit = repositoryItemButtonEdit1;
            btnExclude.Name = "btnExclude";
            btnExclude.Visible = true;
            btnExclude.VisibleIndex = 8;
            btnExclude.Width = 81;
            // 
            // btnViewPriceChangesReport
            // 
            btnViewPriceChangesReport.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnViewPriceChangesReport.ImageOptions.Image");
            btnViewPriceChangesReport.Location = new System.Drawing.Point(3, 48);
            btnViewPriceChangesReport.Name = "btnViewPriceChangesReport";
            btnViewPriceChangesReport.Size = new System.Drawing.Size(171, 37);
            btnViewPriceChangesReport.TabIndex = 2;
            btnViewPriceChangesReport.Text = "Price Changes Report";
            btnViewPriceChangesReport.Click += btnViewPriceChangesReport_Click;
            // 
            // btnPrint
            // 
            btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPrint.ImageOptions.Image");
            btnPrint.Location = new System.Drawing.Point(956, 48);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(153, 37);
            btnPrint.TabIndex = 8;
            btnPrint.Text = "Print";
            btnPrint.Click += btnPrint_Click;
            // 
            // btnHistory
            // 
            btnHistory.Caption = "History";
            btnHistory.ColumnEdit = repositoryItemButtonEdit2;
            btnHistory.Name = "btnHistory";
            btnHistory.Visible = true;
            btnHistory.VisibleIndex = 9;
            // 
            // repositoryItemButtonEdit2
            // 
            repositoryItemButtonEdit2.AutoHeight = false;
            repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, new DevExpress.XtraEditors.Controls.EditorButtonImageOptions { Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions2.Image") }, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEdit2.Click += repositoryItemButtonEdit2_Click;
            // 
            // PriceUpdateStatusReport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnPrint);
            Controls.Add(grdPriceUpdateStatusReport);
            Controls.Add(btnApplyUpdate);
            Controls.Add(btnManagedByUser);
            Controls.Add(btnPriceSheetReport);
            Controls.Add(btnViewPriceChangesReport);
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "PriceUpdateStatusReport";
            Size = new System.Drawing.Size(1257, 713);
            Load += PriceUpdateStatusReport_Load;
            Controls.SetChildIndex(btnViewPriceChangesReport, 0);
            Controls.SetChildIndex(btnPriceSheetReport, 0);
            Controls.SetChildIndex(btnManagedByUser, 0);
            Controls.SetChildIndex(btnApplyUpdate, 0);
            Controls.SetChildIndex(grdPriceUpdateStatusReport, 0);
            Controls.SetChildIndex(btnPrint, 0);
            ((System.ComponentModel.ISupportInitialize)mvvmContext).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdPriceUpdateStatusReport).EndInit();
            ((System.ComponentModel.ISupportInitialize)grvPriceUpdateStatusReport).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit2).EndInit();
            ResumeLayout(false);
        }

        private void btnApplyUpdate_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are you sure you want to update the prices?", "Price Update", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(ParentForm, typeof(BusyScreen),
                    true, true, false);

                Utils.AppProvider.MainForm.ViewModel.ApplyPriceUpdate(priceUpdateId, updateId, fileType, fileDate);

                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
            }
        }

        private void btnViewPriceChangesReport_Click(object sender, System.EventArgs e)
        {
            Utils.AppProvider.MainForm.AddUserControlToContainer(new PriceUpdatePriceChangesReport(priceUpdateId, updateId, fileType, fileDate));
        }
        private void btnPriceSheetReport_Click(object sender, System.EventArgs e)
        {
            Utils.AppProvider.MainForm.AddUserControlToContainer(new PriceUpdateChangesByManufacturerReport(priceUpdateId, updateId, fileType, fileDate));
        }
        private void btnManagedByUser_Click(object sender, System.EventArgs e)
        {
            Utils.AppProvider.MainForm.AddUserControlToContainer(new PriceUpdateManagedByUserReport(priceUpdateId, updateId, fileType, fileDate));
        }
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            grvPriceUpdateStatusReport.ShowPrintPreview();
        }
        #endregion

        private DevExpress.XtraEditors.SimpleButton btnManagedByUser;
        private DevExpress.XtraEditors.SimpleButton btnApplyUpdate;
        private DevExpress.XtraEditors.SimpleButton btnPriceSheetReport;
        private DevExpress.XtraGrid.GridControl grdPriceUpdateStatusReport;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPriceUpdateStatusReport;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn btnExclude;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.SimpleButton btnViewPriceChangesReport;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn btnHistory;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
    }
}
