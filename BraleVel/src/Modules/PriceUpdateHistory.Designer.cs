namespace BraleVel.Modules
{
    partial class PriceUpdateHistory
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
            components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceUpdateHistory));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            grdPriceUpdates = new DevExpress.XtraGrid.GridControl();
            grvPriceUpdates = new DevExpress.XtraGrid.Views.Grid.GridView();
            colcinx_guid = new DevExpress.XtraGrid.Columns.GridColumn();
            coltitle = new DevExpress.XtraGrid.Columns.GridColumn();
            coltype = new DevExpress.XtraGrid.Columns.GridColumn();
            colpublished = new DevExpress.XtraGrid.Columns.GridColumn();
            colrange_start = new DevExpress.XtraGrid.Columns.GridColumn();
            colrange_end = new DevExpress.XtraGrid.Columns.GridColumn();
            btnView = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            catalogUpdateBindingSource = new System.Windows.Forms.BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)mvvmContext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdPriceUpdates).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grvPriceUpdates).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)catalogUpdateBindingSource).BeginInit();
            SuspendLayout();
            // 
            // grdPriceUpdates
            // 
            grdPriceUpdates.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            grdPriceUpdates.Location = new System.Drawing.Point(0, 42);
            grdPriceUpdates.MainView = grvPriceUpdates;
            grdPriceUpdates.Name = "grdPriceUpdates";
            grdPriceUpdates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit1 });
            grdPriceUpdates.Size = new System.Drawing.Size(1145, 576);
            grdPriceUpdates.TabIndex = 0;
            grdPriceUpdates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grvPriceUpdates });
            // 
            // grvPriceUpdates
            // 
            grvPriceUpdates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colcinx_guid, coltitle, coltype, colpublished, colrange_start, colrange_end, btnView });
            grvPriceUpdates.GridControl = grdPriceUpdates;
            grvPriceUpdates.Name = "grvPriceUpdates";
            grvPriceUpdates.OptionsDetail.EnableMasterViewMode = false;
            grvPriceUpdates.OptionsView.ShowAutoFilterRow = true;
            grvPriceUpdates.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            grvPriceUpdates.OptionsView.ShowFooter = true;
            // 
            // colcinx_guid
            // 
            colcinx_guid.FieldName = "garraren_guid";
            colcinx_guid.Name = "colcinx_guid";
            // 
            // coltitle
            // 
            coltitle.Caption = "Title";
            coltitle.FieldName = "title";
            coltitle.Name = "coltitle";
            coltitle.OptionsColumn.ReadOnly = true;
            coltitle.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "title", "Total Files = {0}") });
            coltitle.Visible = true;
            coltitle.VisibleIndex = 0;
            coltitle.Width = 270;
            // 
            // coltype
            // 
            coltype.Caption = "Type";
            coltype.FieldName = "type";
            coltype.Name = "coltype";
            coltype.OptionsColumn.ReadOnly = true;
            coltype.Visible = true;
            coltype.VisibleIndex = 1;
            coltype.Width = 94;
            // 
            // colpublished
            // 
            colpublished.Caption = "Published Date";
            colpublished.FieldName = "published";
            colpublished.Name = "colpublished";
            colpublished.OptionsColumn.ReadOnly = true;
            colpublished.Visible = true;
            colpublished.VisibleIndex = 2;
            colpublished.Width = 125;
            // 
            // colrange_start
            // 
            colrange_start.Caption = "Start Range";
            colrange_start.FieldName = "range_start";
            colrange_start.Name = "colrange_start";
            colrange_start.OptionsColumn.ReadOnly = true;
            colrange_start.Visible = true;
            colrange_start.VisibleIndex = 3;
            colrange_start.Width = 131;
            // 
            // colrange_end
            // 
            colrange_end.Caption = "End Range";
            colrange_end.FieldName = "range_end";
            colrange_end.Name = "colrange_end";
            colrange_end.OptionsColumn.ReadOnly = true;
            colrange_end.Visible = true;
            colrange_end.VisibleIndex = 4;
            colrange_end.Width = 112;
            // 
            // btnView
            // 
            btnView.Caption = "View";
            btnView.ColumnEdit = repositoryItemButtonEdit1;
            btnView.Name = "btnView";
            btnView.Visible = true;
            btnView.VisibleIndex = 5;
            // 
            // repositoryItemButtonEdit1
            // 
            repositoryItemButtonEdit1.AutoHeight = false;
            editorButtonImageOptions1.Image = resources.GetObject("editorButtonImageOptions1.Image") as System.Drawing.Image;
            repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repositoryItemButtonEdit1.Click += repositoryItemButtonEdit1_Click;
            // 
            // catalogUpdateBindingSource
            // 
            catalogUpdateBindingSource.DataMember = "downloads";
            // 
            // PriceUpdateHistory
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(grdPriceUpdates);
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "PriceUpdateHistory";
            Size = new System.Drawing.Size(1148, 618);
            Controls.SetChildIndex(grdPriceUpdates, 0);
            ((System.ComponentModel.ISupportInitialize)mvvmContext).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdPriceUpdates).EndInit();
            ((System.ComponentModel.ISupportInitialize)grvPriceUpdates).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)catalogUpdateBindingSource).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraGrid.GridControl grdPriceUpdates;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPriceUpdates;
        private DevExpress.XtraGrid.Columns.GridColumn colcinx_guid;
        private DevExpress.XtraGrid.Columns.GridColumn coltitle;
        private DevExpress.XtraGrid.Columns.GridColumn coltype;
        private DevExpress.XtraGrid.Columns.GridColumn colpublished;
        private DevExpress.XtraGrid.Columns.GridColumn colrange_start;
        private DevExpress.XtraGrid.Columns.GridColumn colrange_end;
        private DevExpress.XtraGrid.Columns.GridColumn btnView;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.BindingSource catalogUpdateBindingSource;
    }
}
