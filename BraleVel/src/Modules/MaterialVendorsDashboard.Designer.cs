namespace BraleVel.Modules
{
    public partial class MaterialVendorsDashboard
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialVendorsDashboard));
            grdVendorList = new DevExpress.XtraGrid.GridControl();
            vendorsBindingSource = new System.Windows.Forms.BindingSource(components);
            garrarenSettingsBindingSource = new System.Windows.Forms.BindingSource(components);
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colnumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colname = new DevExpress.XtraGrid.Columns.GridColumn();
            colcinx_commerce_guid = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            coltype = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            btnRemoveVendor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            btnAdd = new DevExpress.XtraEditors.SimpleButton();
            lkpVendors = new DevExpress.XtraEditors.LookUpEdit();
            pnlDetails = new DevExpress.XtraEditors.PanelControl();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)mvvmContext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdVendorList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)vendorsBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)garrarenSettingsBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnRemoveVendor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lkpVendors.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            SuspendLayout();
            // 
            // mvvmContext
            // 
            this.mvvmContext.ViewModelType = typeof(ViewModels.MaterialVendorsDashboardViewModel);
            // 
            // grdVendorList
            // 
            tablePanel1.SetColumn(grdVendorList, 0);
            tablePanel1.SetColumnSpan(grdVendorList, 4);
            grdVendorList.DataSource = vendorsBindingSource;
            grdVendorList.Dock = System.Windows.Forms.DockStyle.Fill;
            grdVendorList.Location = new System.Drawing.Point(3, 43);
            grdVendorList.MainView = gridView1;
            grdVendorList.Name = "grdVendorList";
            grdVendorList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { btnRemoveVendor });
            tablePanel1.SetRow(grdVendorList, 1);
            grdVendorList.Size = new System.Drawing.Size(904, 637);
            grdVendorList.TabIndex = 1;
            grdVendorList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // vendorsBindingSource
            // 
            vendorsBindingSource.DataMember = "vendors";
            vendorsBindingSource.DataSource = garrarenSettingsBindingSource;
            // 
            // garrarenSettingsBindingSource
            // 
            garrarenSettingsBindingSource.DataSource = typeof(Models.Settings);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colnumber, colname, colcinx_commerce_guid, gridColumn1, gridColumn2, coltype, gridColumn3 });
            gridView1.GridControl = grdVendorList;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsView.ShowDetailButtons = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
            // 
            // colnumber
            // 
            colnumber.Caption = "Number";
            colnumber.FieldName = "number";
            colnumber.Name = "colnumber";
            colnumber.Visible = true;
            colnumber.VisibleIndex = 0;
            colnumber.Width = 114;
            // 
            // colname
            // 
            colname.Caption = "Name";
            colname.FieldName = "name";
            colname.Name = "colname";
            colname.Visible = true;
            colname.VisibleIndex = 1;
            colname.Width = 347;
            // 
            // colcinx_commerce_guid
            // 
            colcinx_commerce_guid.FieldName = "garraren_commerce_guid";
            colcinx_commerce_guid.Name = "colcinx_commerce_guid";
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "City";
            gridColumn1.FieldName = "address.city";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 2;
            gridColumn1.Width = 154;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "State";
            gridColumn2.FieldName = "address.state";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 3;
            gridColumn2.Width = 48;
            // 
            // coltype
            // 
            coltype.Caption = "Type";
            coltype.FieldName = "type";
            coltype.Name = "coltype";
            coltype.Visible = true;
            coltype.VisibleIndex = 4;
            coltype.Width = 168;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Remove";
            gridColumn3.ColumnEdit = btnRemoveVendor;
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 5;
            gridColumn3.Width = 83;
            // 
            // btnRemoveVendor
            // 
            btnRemoveVendor.AutoHeight = false;
            editorButtonImageOptions1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("editorButtonImageOptions1.SvgImage");
            btnRemoveVendor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            btnRemoveVendor.Name = "btnRemoveVendor";
            btnRemoveVendor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            btnRemoveVendor.ButtonClick += btnRemoveVendor_ButtonClick;
            // 
            // btnAdd
            // 
            tablePanel1.SetColumn(btnAdd, 1);
            btnAdd.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnAdd.ImageOptions.SvgImage");
            btnAdd.Location = new System.Drawing.Point(613, 3);
            btnAdd.Name = "btnAdd";
            tablePanel1.SetRow(btnAdd, 0);
            btnAdd.Size = new System.Drawing.Size(94, 33);
            btnAdd.TabIndex = 4;
            btnAdd.Text = "Add";
            btnAdd.Click += btnAdd_Click;
            // 
            // lkpVendors
            // 
            lkpVendors.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tablePanel1.SetColumn(lkpVendors, 0);
            lkpVendors.Location = new System.Drawing.Point(3, 6);
            lkpVendors.Name = "lkpVendors";
            lkpVendors.Properties.AutoHeight = false;
            lkpVendors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lkpVendors.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Vendor Name"), new DevExpress.XtraEditors.Controls.LookUpColumnInfo("garraren_commerce_guid", "Guid", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default) });
            lkpVendors.Properties.DisplayMember = "name";
            lkpVendors.Properties.NullText = "";
            tablePanel1.SetRow(lkpVendors, 0);
            lkpVendors.Size = new System.Drawing.Size(604, 27);
            lkpVendors.TabIndex = 35;
            // 
            // pnlDetails
            // 
            pnlDetails.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            tablePanel1.SetColumn(pnlDetails, 4);
            pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlDetails.Location = new System.Drawing.Point(913, 43);
            pnlDetails.Name = "pnlDetails";
            tablePanel1.SetRow(pnlDetails, 1);
            pnlDetails.Size = new System.Drawing.Size(394, 637);
            pnlDetails.TabIndex = 36;
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 5F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 400F) });
            tablePanel1.Controls.Add(btnPrint);
            tablePanel1.Controls.Add(pnlDetails);
            tablePanel1.Controls.Add(btnSave);
            tablePanel1.Controls.Add(grdVendorList);
            tablePanel1.Controls.Add(lkpVendors);
            tablePanel1.Controls.Add(btnAdd);
            tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tablePanel1.Location = new System.Drawing.Point(0, 42);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F), new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F) });
            tablePanel1.Size = new System.Drawing.Size(1310, 683);
            tablePanel1.TabIndex = 37;
            // 
            // btnPrint
            // 
            tablePanel1.SetColumn(btnPrint, 3);
            btnPrint.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnPrint.ImageOptions.SvgImage");
            btnPrint.Location = new System.Drawing.Point(813, 3);
            btnPrint.Name = "btnPrint";
            tablePanel1.SetRow(btnPrint, 0);
            btnPrint.Size = new System.Drawing.Size(94, 33);
            btnPrint.TabIndex = 37;
            btnPrint.Text = "Print";
            btnPrint.Click += btnPrint_Click;
            // 
            // btnSave
            // 
            tablePanel1.SetColumn(btnSave, 2);
            btnSave.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSave.ImageOptions.SvgImage");
            btnSave.Location = new System.Drawing.Point(713, 3);
            btnSave.Name = "btnSave";
            tablePanel1.SetRow(btnSave, 0);
            btnSave.Size = new System.Drawing.Size(94, 33);
            btnSave.TabIndex = 36;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // MaterialVendorsDashboard
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tablePanel1);
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "MaterialVendorsDashboard";
            Size = new System.Drawing.Size(1310, 725);
            Controls.SetChildIndex(tablePanel1, 0);
            ((System.ComponentModel.ISupportInitialize)mvvmContext).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdVendorList).EndInit();
            ((System.ComponentModel.ISupportInitialize)vendorsBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)garrarenSettingsBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnRemoveVendor).EndInit();
            ((System.ComponentModel.ISupportInitialize)lkpVendors.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private bool IsBindingInitialized;

        private DevExpress.XtraGrid.GridControl grdVendorList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource garrarenSettingsBindingSource;
        private System.Windows.Forms.BindingSource vendorsBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colnumber;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.XtraGrid.Columns.GridColumn colcinx_commerce_guid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn coltype;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnRemoveVendor;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.LookUpEdit lkpVendors;
        private DevExpress.XtraEditors.PanelControl pnlDetails;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private BraleVel.Controls.VendorDetailsCard vendorDetails = new BraleVel.Controls.VendorDetailsCard();
    }
}
