namespace BraleVel.Modules;

partial class DraftRFQ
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
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DraftRFQ));
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
        DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
        DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
        DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
        this.colmodel_item_guid = new DevExpress.XtraGrid.Columns.GridColumn();
        this.txtDeliverTo = new DevExpress.XtraEditors.LookUpEdit();
        this.bsRfq = new System.Windows.Forms.BindingSource(this.components);
        this.grdVendors = new DevExpress.XtraGrid.GridControl();
        this.vendorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.grvVendors = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colname2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colcinx_commerce_guid = new DevExpress.XtraGrid.Columns.GridColumn();
        this.coldelete = new DevExpress.XtraGrid.Columns.GridColumn();
        this.btnRemoveVendor = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        this.lkpVendors = new DevExpress.XtraEditors.LookUpEdit();
        this.chkAutoSubmit = new DevExpress.XtraEditors.CheckEdit();
        this.btnAddVendor = new DevExpress.XtraEditors.SimpleButton();
        this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
        this.txtRespondBy = new DevExpress.XtraEditors.DateEdit();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.txtName = new DevExpress.XtraEditors.TextEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.txtNumber = new DevExpress.XtraEditors.TextEdit();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.txtShipVia = new DevExpress.XtraEditors.ComboBoxEdit();
        this.txtComment = new DevExpress.XtraEditors.MemoEdit();
        this.grdJobItems = new DevExpress.XtraGrid.GridControl();
        this.grvJobItems = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colquantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.coluom = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colsize = new DevExpress.XtraGrid.Columns.GridColumn();
        this.coladsize = new DevExpress.XtraGrid.Columns.GridColumn();
        this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colmfr_name = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colmfr_part_number = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colupc = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colorg_item_id = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colhph_code = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colorg_system_id = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colweight = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colweightuom = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colJobCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lkpMaterialCostCodes = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.colorder_conditions = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colwork_breakdown = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colservice_type = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colis_straight = new DevExpress.XtraGrid.Columns.GridColumn();
        this.btnRemove = new DevExpress.XtraGrid.Columns.GridColumn();
        this.btnDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        this.rgpGrouped = new DevExpress.XtraEditors.RadioGroup();
        this.rgpFilters = new DevExpress.XtraEditors.RadioGroup();
        this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
        this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
        this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
        this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDeliverTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsRfq)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdVendors)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.vendorsBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvVendors)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnRemoveVendor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpVendors.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkAutoSubmit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRespondBy.Properties.CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRespondBy.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtShipVia.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdJobItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvJobItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpMaterialCostCodes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rgpGrouped.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rgpFilters.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
        this.xtraTabControl1.SuspendLayout();
        this.xtraTabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
        this.tablePanel1.SuspendLayout();
        this.xtraTabPage1.SuspendLayout();
        this.SuspendLayout();
        // 
        // mvvmContext
        // 
        this.mvvmContext.ViewModelType = typeof(BraleVel.ViewModels.DraftRFQViewModel);
        // 
        // colmodel_item_guid
        // 
        this.colmodel_item_guid.Caption = "Generated";
        this.colmodel_item_guid.FieldName = "model_item_guid";
        this.colmodel_item_guid.Name = "colmodel_item_guid";
        // 
        // txtDeliverTo
        // 
        this.txtDeliverTo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRfq, "deliver_to", true));
        this.txtDeliverTo.Location = new System.Drawing.Point(96, 163);
        this.txtDeliverTo.Name = "txtDeliverTo";
        this.txtDeliverTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.txtDeliverTo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("description", "Address Type"),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("garraren_address_guid", "GUID", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
        this.txtDeliverTo.Properties.DisplayMember = "description";
        this.txtDeliverTo.Properties.NullText = "";
        this.txtDeliverTo.Properties.ValueMember = "description";
        this.txtDeliverTo.Size = new System.Drawing.Size(386, 20);
        this.txtDeliverTo.TabIndex = 70;
        // 
        // bsRfq
        // 
        this.bsRfq.DataSource = typeof(BraleVel.Models.DbRfq);
        // 
        // grdVendors
        // 
        this.grdVendors.DataSource = this.vendorsBindingSource;
        this.grdVendors.Location = new System.Drawing.Point(527, 76);
        this.grdVendors.MainView = this.grvVendors;
        this.grdVendors.Name = "grdVendors";
        this.grdVendors.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.btnRemoveVendor});
        this.grdVendors.Size = new System.Drawing.Size(479, 284);
        this.grdVendors.TabIndex = 69;
        this.grdVendors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.grvVendors});
        // 
        // vendorsBindingSource
        // 
        this.vendorsBindingSource.DataMember = "vendors";
        this.vendorsBindingSource.DataSource = this.bsRfq;
        // 
        // grvVendors
        // 
        this.grvVendors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colname2,
        this.colcinx_commerce_guid,
        this.coldelete});
        this.grvVendors.GridControl = this.grdVendors;
        this.grvVendors.Name = "grvVendors";
        this.grvVendors.OptionsView.ShowGroupPanel = false;
        // 
        // colname2
        // 
        this.colname2.Caption = "Vendor Name";
        this.colname2.FieldName = "name";
        this.colname2.Name = "colname2";
        this.colname2.Visible = true;
        this.colname2.VisibleIndex = 0;
        this.colname2.Width = 203;
        // 
        // colcinx_commerce_guid
        // 
        this.colcinx_commerce_guid.FieldName = "garraren_commerce_guid";
        this.colcinx_commerce_guid.Name = "colcinx_commerce_guid";
        this.colcinx_commerce_guid.OptionsEditForm.Visible = DevExpress.Utils.DefaultBoolean.False;
        // 
        // coldelete
        // 
        this.coldelete.ColumnEdit = this.btnRemoveVendor;
        this.coldelete.Name = "coldelete";
        this.coldelete.Visible = true;
        this.coldelete.VisibleIndex = 1;
        this.coldelete.Width = 43;
        // 
        // btnRemoveVendor
        // 
        this.btnRemoveVendor.AutoHeight = false;
        editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
        this.btnRemoveVendor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
        this.btnRemoveVendor.Name = "btnRemoveVendor";
        this.btnRemoveVendor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.btnRemoveVendor.Click += new System.EventHandler(this.btnRemoveVendor_Click);
        // 
        // lkpVendors
        // 
        this.lkpVendors.Location = new System.Drawing.Point(527, 28);
        this.lkpVendors.Name = "lkpVendors";
        this.lkpVendors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpVendors.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Vendor Name"),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("garraren_commerce_guid", "Guid", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
        this.lkpVendors.Properties.DisplayMember = "name";
        this.lkpVendors.Properties.NullText = "";
        this.lkpVendors.Size = new System.Drawing.Size(375, 20);
        this.lkpVendors.TabIndex = 54;
        // 
        // chkAutoSubmit
        // 
        this.chkAutoSubmit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRfq, "auto_submit", true));
        this.chkAutoSubmit.EditValue = true;
        this.chkAutoSubmit.Location = new System.Drawing.Point(395, 384);
        this.chkAutoSubmit.Name = "chkAutoSubmit";
        this.chkAutoSubmit.Properties.Caption = "Autosubmit";
        this.chkAutoSubmit.Size = new System.Drawing.Size(87, 20);
        this.chkAutoSubmit.TabIndex = 68;
        // 
        // btnAddVendor
        // 
        this.btnAddVendor.Location = new System.Drawing.Point(919, 27);
        this.btnAddVendor.Name = "btnAddVendor";
        this.btnAddVendor.Size = new System.Drawing.Size(87, 23);
        this.btnAddVendor.TabIndex = 55;
        this.btnAddVendor.Text = "Add Vendor";
        this.btnAddVendor.Click += new System.EventHandler(this.btnAddVendor_Click);
        // 
        // labelControl8
        // 
        this.labelControl8.Location = new System.Drawing.Point(22, 252);
        this.labelControl8.Name = "labelControl8";
        this.labelControl8.Size = new System.Drawing.Size(57, 14);
        this.labelControl8.TabIndex = 66;
        this.labelControl8.Text = "Comment:";
        // 
        // labelControl1
        // 
        this.labelControl1.Location = new System.Drawing.Point(11, 211);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(68, 14);
        this.labelControl1.TabIndex = 64;
        this.labelControl1.Text = "Respond By:";
        // 
        // labelControl6
        // 
        this.labelControl6.Location = new System.Drawing.Point(44, 76);
        this.labelControl6.Name = "labelControl6";
        this.labelControl6.Size = new System.Drawing.Size(35, 14);
        this.labelControl6.TabIndex = 58;
        this.labelControl6.Text = "Name:";
        // 
        // txtRespondBy
        // 
        this.txtRespondBy.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRfq, "respond_by", true));
        this.txtRespondBy.EditValue = new System.DateTime(2020, 9, 22, 21, 12, 39, 0);
        this.txtRespondBy.Location = new System.Drawing.Point(96, 208);
        this.txtRespondBy.Name = "txtRespondBy";
        this.txtRespondBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.txtRespondBy.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.txtRespondBy.Properties.DisplayFormat.FormatString = "";
        this.txtRespondBy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.txtRespondBy.Properties.EditFormat.FormatString = "";
        this.txtRespondBy.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.txtRespondBy.Properties.Mask.UseMaskAsDisplayFormat = true;
        this.txtRespondBy.Size = new System.Drawing.Size(386, 20);
        this.txtRespondBy.TabIndex = 65;
        // 
        // labelControl3
        // 
        this.labelControl3.Location = new System.Drawing.Point(20, 166);
        this.labelControl3.Name = "labelControl3";
        this.labelControl3.Size = new System.Drawing.Size(59, 14);
        this.labelControl3.TabIndex = 62;
        this.labelControl3.Text = "Deliver To:";
        // 
        // txtName
        // 
        this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRfq, "name", true));
        this.txtName.Location = new System.Drawing.Point(96, 73);
        this.txtName.Name = "txtName";
        this.txtName.Size = new System.Drawing.Size(386, 20);
        this.txtName.TabIndex = 59;
        // 
        // labelControl2
        // 
        this.labelControl2.Location = new System.Drawing.Point(31, 121);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(47, 14);
        this.labelControl2.TabIndex = 60;
        this.labelControl2.Text = "Ship Via:";
        // 
        // txtNumber
        // 
        this.txtNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRfq, "number", true));
        this.txtNumber.Location = new System.Drawing.Point(96, 28);
        this.txtNumber.Name = "txtNumber";
        this.txtNumber.Size = new System.Drawing.Size(386, 20);
        this.txtNumber.TabIndex = 57;
        // 
        // labelControl5
        // 
        this.labelControl5.Location = new System.Drawing.Point(32, 31);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(47, 14);
        this.labelControl5.TabIndex = 56;
        this.labelControl5.Text = "Number:";
        // 
        // txtShipVia
        // 
        this.txtShipVia.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRfq, "ship_via", true));
        this.txtShipVia.EditValue = "";
        this.txtShipVia.Location = new System.Drawing.Point(96, 118);
        this.txtShipVia.Name = "txtShipVia";
        this.txtShipVia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.txtShipVia.Properties.Items.AddRange(new object[] {
        "Supplier Truck",
        "Customer Pick-Up",
        "Motor Common Carrier",
        "Tracking Ground",
        "Ground",
        "Air Express",
        "Air",
        "Private Parcel Service"});
        this.txtShipVia.Size = new System.Drawing.Size(386, 20);
        this.txtShipVia.TabIndex = 61;
        // 
        // txtComment
        // 
        this.txtComment.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsRfq, "comment", true));
        this.txtComment.Location = new System.Drawing.Point(96, 251);
        this.txtComment.Name = "txtComment";
        this.txtComment.Size = new System.Drawing.Size(386, 109);
        this.txtComment.TabIndex = 67;
        // 
        // grdJobItems
        // 
        this.tablePanel1.SetColumn(this.grdJobItems, 1);
        this.tablePanel1.SetColumnSpan(this.grdJobItems, 5);
        this.grdJobItems.DataSource = this.bsRfq;
        this.grdJobItems.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdJobItems.Location = new System.Drawing.Point(353, 3);
        this.grdJobItems.MainView = this.grvJobItems;
        this.grdJobItems.Name = "grdJobItems";
        this.grdJobItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.lkpMaterialCostCodes,
        this.btnDelete});
        this.tablePanel1.SetRow(this.grdJobItems, 0);
        this.tablePanel1.SetRowSpan(this.grdJobItems, 4);
        this.grdJobItems.Size = new System.Drawing.Size(1294, 793);
        this.grdJobItems.TabIndex = 72;
        this.grdJobItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.grvJobItems});
        // 
        // grvJobItems
        // 
        this.grvJobItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colquantity,
        this.coluom,
        this.colsize,
        this.coladsize,
        this.coldescription,
        this.colmfr_name,
        this.colmfr_part_number,
        this.colupc,
        this.colorg_item_id,
        this.colhph_code,
        this.colorg_system_id,
        this.colweight,
        this.colweightuom,
        this.colJobCost,
        this.colorder_conditions,
        this.colwork_breakdown,
        this.colservice_type,
        this.colis_straight,
        this.btnRemove,
        this.colmodel_item_guid});
        gridFormatRule1.ApplyToRow = true;
        gridFormatRule1.Column = this.colmodel_item_guid;
        gridFormatRule1.Name = "Format0";
        formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
        formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
        formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
        formatConditionRuleValue1.Value1 = "GENERATED";
        gridFormatRule1.Rule = formatConditionRuleValue1;
        this.grvJobItems.FormatRules.Add(gridFormatRule1);
        this.grvJobItems.GridControl = this.grdJobItems;
        this.grvJobItems.Name = "grvJobItems";
        this.grvJobItems.OptionsMenu.ShowConditionalFormattingItem = true;
        this.grvJobItems.OptionsView.ShowAutoFilterRow = true;
        this.grvJobItems.OptionsView.ShowDetailButtons = false;
        this.grvJobItems.OptionsView.ShowFooter = true;
        // 
        // colquantity
        // 
        this.colquantity.AppearanceCell.Options.UseTextOptions = true;
        this.colquantity.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colquantity.AppearanceHeader.Options.UseTextOptions = true;
        this.colquantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colquantity.Caption = "Quantity/Length";
        this.colquantity.DisplayFormat.FormatString = "n2";
        this.colquantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colquantity.FieldName = "quantity";
        this.colquantity.Name = "colquantity";
        this.colquantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "quantities.entered", "{0:n0}")});
        this.colquantity.Visible = true;
        this.colquantity.VisibleIndex = 0;
        this.colquantity.Width = 73;
        // 
        // coluom
        // 
        this.coluom.Caption = "UOM";
        this.coluom.FieldName = "uom";
        this.coluom.Name = "coluom";
        this.coluom.Visible = true;
        this.coluom.VisibleIndex = 1;
        this.coluom.Width = 73;
        // 
        // colsize
        // 
        this.colsize.Caption = "Size";
        this.colsize.FieldName = "size";
        this.colsize.Name = "colsize";
        this.colsize.OptionsColumn.ReadOnly = true;
        this.colsize.Visible = true;
        this.colsize.VisibleIndex = 2;
        this.colsize.Width = 73;
        // 
        // coladsize
        // 
        this.coladsize.Caption = "AD Size";
        this.coladsize.FieldName = "ad_size";
        this.coladsize.Name = "coladsize";
        this.coladsize.OptionsColumn.ReadOnly = true;
        this.coladsize.Visible = true;
        this.coladsize.VisibleIndex = 3;
        this.coladsize.Width = 73;
        // 
        // coldescription
        // 
        this.coldescription.Caption = "Description";
        this.coldescription.FieldName = "description";
        this.coldescription.Name = "coldescription";
        this.coldescription.OptionsColumn.ReadOnly = true;
        this.coldescription.Visible = true;
        this.coldescription.VisibleIndex = 4;
        this.coldescription.Width = 73;
        // 
        // colmfr_name
        // 
        this.colmfr_name.Caption = "Manufacturer";
        this.colmfr_name.FieldName = "mfr_name";
        this.colmfr_name.Name = "colmfr_name";
        this.colmfr_name.OptionsColumn.ReadOnly = true;
        this.colmfr_name.Visible = true;
        this.colmfr_name.VisibleIndex = 5;
        this.colmfr_name.Width = 73;
        // 
        // colmfr_part_number
        // 
        this.colmfr_part_number.Caption = "Mfr. Part #";
        this.colmfr_part_number.FieldName = "mfr_part_number";
        this.colmfr_part_number.Name = "colmfr_part_number";
        this.colmfr_part_number.OptionsColumn.ReadOnly = true;
        this.colmfr_part_number.Visible = true;
        this.colmfr_part_number.VisibleIndex = 6;
        this.colmfr_part_number.Width = 73;
        // 
        // colupc
        // 
        this.colupc.Caption = "UPC";
        this.colupc.FieldName = "upc";
        this.colupc.Name = "colupc";
        this.colupc.OptionsColumn.ReadOnly = true;
        // 
        // colorg_item_id
        // 
        this.colorg_item_id.Caption = "Org Part #";
        this.colorg_item_id.FieldName = "org_item_id";
        this.colorg_item_id.Name = "colorg_item_id";
        this.colorg_item_id.OptionsColumn.ReadOnly = true;
        this.colorg_item_id.Visible = true;
        this.colorg_item_id.VisibleIndex = 7;
        this.colorg_item_id.Width = 73;
        // 
        // colhph_code
        // 
        this.colhph_code.Caption = "HPH Code";
        this.colhph_code.FieldName = "hph_code";
        this.colhph_code.Name = "colhph_code";
        this.colhph_code.OptionsColumn.ReadOnly = true;
        this.colhph_code.Visible = true;
        this.colhph_code.VisibleIndex = 8;
        this.colhph_code.Width = 73;
        // 
        // colorg_system_id
        // 
        this.colorg_system_id.Caption = "Database Id";
        this.colorg_system_id.FieldName = "org_system_id";
        this.colorg_system_id.Name = "colorg_system_id";
        this.colorg_system_id.OptionsColumn.ReadOnly = true;
        this.colorg_system_id.Visible = true;
        this.colorg_system_id.VisibleIndex = 9;
        this.colorg_system_id.Width = 73;
        // 
        // colweight
        // 
        this.colweight.AppearanceCell.Options.UseTextOptions = true;
        this.colweight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colweight.AppearanceHeader.Options.UseTextOptions = true;
        this.colweight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colweight.Caption = "Weight";
        this.colweight.DisplayFormat.FormatString = "{0:n2}";
        this.colweight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colweight.FieldName = "weight";
        this.colweight.Name = "colweight";
        this.colweight.OptionsColumn.ReadOnly = true;
        this.colweight.Visible = true;
        this.colweight.VisibleIndex = 10;
        this.colweight.Width = 73;
        // 
        // colweightuom
        // 
        this.colweightuom.Caption = "UOM";
        this.colweightuom.FieldName = "weight_uom";
        this.colweightuom.Name = "colweightuom";
        this.colweightuom.OptionsColumn.ReadOnly = true;
        this.colweightuom.Visible = true;
        this.colweightuom.VisibleIndex = 11;
        // 
        // colJobCost
        // 
        this.colJobCost.Caption = "Cost Code";
        this.colJobCost.ColumnEdit = this.lkpMaterialCostCodes;
        this.colJobCost.FieldName = "material_cost_code_name";
        this.colJobCost.Name = "colJobCost";
        this.colJobCost.Visible = true;
        this.colJobCost.VisibleIndex = 12;
        this.colJobCost.Width = 73;
        // 
        // lkpMaterialCostCodes
        // 
        this.lkpMaterialCostCodes.AutoHeight = false;
        this.lkpMaterialCostCodes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpMaterialCostCodes.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending, DevExpress.Utils.DefaultBoolean.Default)});
        this.lkpMaterialCostCodes.DisplayMember = "name";
        this.lkpMaterialCostCodes.Name = "lkpMaterialCostCodes";
        this.lkpMaterialCostCodes.NullText = "";
        this.lkpMaterialCostCodes.ValueMember = "name";
        // 
        // colorder_conditions
        // 
        this.colorder_conditions.AppearanceHeader.Options.UseTextOptions = true;
        this.colorder_conditions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colorder_conditions.Caption = "Allow Substitutes";
        this.colorder_conditions.FieldName = "allow_substitutes";
        this.colorder_conditions.Name = "colorder_conditions";
        this.colorder_conditions.Visible = true;
        this.colorder_conditions.VisibleIndex = 13;
        this.colorder_conditions.Width = 86;
        // 
        // colwork_breakdown
        // 
        this.colwork_breakdown.Caption = "Service";
        this.colwork_breakdown.FieldName = "system";
        this.colwork_breakdown.Name = "colwork_breakdown";
        this.colwork_breakdown.OptionsColumn.ReadOnly = true;
        this.colwork_breakdown.Visible = true;
        this.colwork_breakdown.VisibleIndex = 14;
        this.colwork_breakdown.Width = 65;
        // 
        // colservice_type
        // 
        this.colservice_type.Caption = "Service Type";
        this.colservice_type.FieldName = "service_type";
        this.colservice_type.Name = "colservice_type";
        this.colservice_type.OptionsColumn.ReadOnly = true;
        // 
        // colis_straight
        // 
        this.colis_straight.Caption = "Is Straight";
        this.colis_straight.FieldName = "is_straight";
        this.colis_straight.Name = "colis_straight";
        // 
        // btnRemove
        // 
        this.btnRemove.AppearanceHeader.Options.UseTextOptions = true;
        this.btnRemove.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.btnRemove.Caption = "Remove";
        this.btnRemove.ColumnEdit = this.btnDelete;
        this.btnRemove.Name = "btnRemove";
        this.btnRemove.Visible = true;
        this.btnRemove.VisibleIndex = 15;
        this.btnRemove.Width = 72;
        // 
        // btnDelete
        // 
        this.btnDelete.AutoHeight = false;
        editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
        this.btnDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
        this.btnDelete.Name = "btnDelete";
        this.btnDelete.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // rgpGrouped
        // 
        this.tablePanel1.SetColumn(this.rgpGrouped, 0);
        this.rgpGrouped.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rgpGrouped.Location = new System.Drawing.Point(3, 43);
        this.rgpGrouped.Name = "rgpGrouped";
        this.rgpGrouped.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.rgpGrouped.Properties.Appearance.Options.UseBackColor = true;
        this.rgpGrouped.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.rgpGrouped.Properties.Columns = 1;
        this.rgpGrouped.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Grouped"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ungrouped")});
        this.tablePanel1.SetRow(this.rgpGrouped, 1);
        this.rgpGrouped.Size = new System.Drawing.Size(344, 54);
        this.rgpGrouped.TabIndex = 71;
        this.rgpGrouped.SelectedIndexChanged += new System.EventHandler(this.rgpGrouped_SelectedIndexChanged);
        // 
        // rgpFilters
        // 
        this.tablePanel1.SetColumn(this.rgpFilters, 0);
        this.rgpFilters.Dock = System.Windows.Forms.DockStyle.Top;
        this.rgpFilters.Location = new System.Drawing.Point(3, 133);
        this.rgpFilters.Name = "rgpFilters";
        this.rgpFilters.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.rgpFilters.Properties.Appearance.Options.UseBackColor = true;
        this.rgpFilters.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.rgpFilters.Properties.Columns = 1;
        this.rgpFilters.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
        this.rgpFilters.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "All"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pipe"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Fittings"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Valves"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Hangers"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pipe Accesories"),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ancillaries")});
        this.tablePanel1.SetRow(this.rgpFilters, 3);
        this.rgpFilters.Size = new System.Drawing.Size(344, 237);
        this.rgpFilters.TabIndex = 70;
        this.rgpFilters.SelectedIndexChanged += new System.EventHandler(this.rgpFilters_SelectedIndexChanged);
        // 
        // xtraTabControl1
        // 
        this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
        serializableAppearanceObject9.Options.UseTextOptions = true;
        serializableAppearanceObject9.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        serializableAppearanceObject10.Options.UseTextOptions = true;
        serializableAppearanceObject10.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        editorButtonImageOptions5.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions5.Image")));
        editorButtonImageOptions6.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions6.Image")));
        this.xtraTabControl1.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
        new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Add More Job Items", 150, true, true, editorButtonImageOptions3, serializableAppearanceObject9, "", "Add", null),
        new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Send to GARRAREN", 150, true, true, editorButtonImageOptions4, serializableAppearanceObject10, "", "Send", null),
        new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, editorButtonImageOptions5, serializableAppearanceObject11, "", "Save", null),
        new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, editorButtonImageOptions6, serializableAppearanceObject12, "", "Print", null)});
        this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
        this.xtraTabControl1.Location = new System.Drawing.Point(0, 42);
        this.xtraTabControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
        this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
        this.xtraTabControl1.Name = "xtraTabControl1";
        this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
        this.xtraTabControl1.Size = new System.Drawing.Size(1654, 843);
        this.xtraTabControl1.TabIndex = 78;
        this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.xtraTabPage1,
        this.xtraTabPage2});
        this.xtraTabControl1.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.xtraTabControl1_CustomHeaderButtonClick);
        // 
        // xtraTabPage2
        // 
        this.xtraTabPage2.Controls.Add(this.tablePanel1);
        this.xtraTabPage2.Name = "xtraTabPage2";
        this.xtraTabPage2.Size = new System.Drawing.Size(1650, 799);
        this.xtraTabPage2.Text = "Items";
        // 
        // tablePanel1
        // 
        this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 350F),
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 200F),
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 173F),
        new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F)});
        this.tablePanel1.Controls.Add(this.labelControl7);
        this.tablePanel1.Controls.Add(this.labelControl9);
        this.tablePanel1.Controls.Add(this.grdJobItems);
        this.tablePanel1.Controls.Add(this.rgpGrouped);
        this.tablePanel1.Controls.Add(this.rgpFilters);
        this.tablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tablePanel1.Location = new System.Drawing.Point(0, 0);
        this.tablePanel1.Name = "tablePanel1";
        this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
        new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F)});
        this.tablePanel1.Size = new System.Drawing.Size(1650, 799);
        this.tablePanel1.TabIndex = 17;
        // 
        // labelControl7
        // 
        this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Black;
        this.labelControl7.Appearance.Options.UseFont = true;
        this.labelControl7.Appearance.Options.UseForeColor = true;
        this.labelControl7.Appearance.Options.UseTextOptions = true;
        this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.tablePanel1.SetColumn(this.labelControl7, 0);
        this.labelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControl7.Location = new System.Drawing.Point(12, 3);
        this.labelControl7.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
        this.labelControl7.Name = "labelControl7";
        this.tablePanel1.SetRow(this.labelControl7, 0);
        this.labelControl7.Size = new System.Drawing.Size(335, 34);
        this.labelControl7.TabIndex = 35;
        this.labelControl7.Text = "Display Type";
        // 
        // labelControl9
        // 
        this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControl9.Appearance.ForeColor = System.Drawing.Color.Black;
        this.labelControl9.Appearance.Options.UseFont = true;
        this.labelControl9.Appearance.Options.UseForeColor = true;
        this.labelControl9.Appearance.Options.UseTextOptions = true;
        this.labelControl9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControl9.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.tablePanel1.SetColumn(this.labelControl9, 0);
        this.labelControl9.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelControl9.Location = new System.Drawing.Point(12, 103);
        this.labelControl9.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
        this.labelControl9.Name = "labelControl9";
        this.tablePanel1.SetRow(this.labelControl9, 2);
        this.labelControl9.Size = new System.Drawing.Size(335, 24);
        this.labelControl9.TabIndex = 17;
        this.labelControl9.Text = "Filters";
        // 
        // xtraTabPage1
        // 
        this.xtraTabPage1.Appearance.Header.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.xtraTabPage1.Appearance.Header.Options.UseFont = true;
        this.xtraTabPage1.Controls.Add(this.chkAutoSubmit);
        this.xtraTabPage1.Controls.Add(this.lkpVendors);
        this.xtraTabPage1.Controls.Add(this.labelControl8);
        this.xtraTabPage1.Controls.Add(this.grdVendors);
        this.xtraTabPage1.Controls.Add(this.txtComment);
        this.xtraTabPage1.Controls.Add(this.labelControl1);
        this.xtraTabPage1.Controls.Add(this.txtDeliverTo);
        this.xtraTabPage1.Controls.Add(this.txtRespondBy);
        this.xtraTabPage1.Controls.Add(this.btnAddVendor);
        this.xtraTabPage1.Controls.Add(this.txtNumber);
        this.xtraTabPage1.Controls.Add(this.labelControl5);
        this.xtraTabPage1.Controls.Add(this.txtName);
        this.xtraTabPage1.Controls.Add(this.labelControl6);
        this.xtraTabPage1.Controls.Add(this.txtShipVia);
        this.xtraTabPage1.Controls.Add(this.labelControl2);
        this.xtraTabPage1.Controls.Add(this.labelControl3);
        this.xtraTabPage1.Name = "xtraTabPage1";
        this.xtraTabPage1.Size = new System.Drawing.Size(1650, 799);
        this.xtraTabPage1.Text = "Header";
        // 
        // DraftRFQ
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.xtraTabControl1);
        this.LookAndFeel.UseDefaultLookAndFeel = false;
        this.Name = "DraftRFQ";
        this.Size = new System.Drawing.Size(1654, 885);
        this.Load += new System.EventHandler(this.DraftRFQ_Load);
        this.Leave += new System.EventHandler(this.DraftRFQ_Leave);
        this.Controls.SetChildIndex(this.xtraTabControl1, 0);
        ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDeliverTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bsRfq)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdVendors)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.vendorsBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvVendors)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnRemoveVendor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpVendors.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkAutoSubmit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRespondBy.Properties.CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRespondBy.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumber.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtShipVia.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtComment.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdJobItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grvJobItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpMaterialCostCodes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rgpGrouped.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rgpFilters.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
        this.xtraTabControl1.ResumeLayout(false);
        this.xtraTabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
        this.tablePanel1.ResumeLayout(false);
        this.tablePanel1.PerformLayout();
        this.xtraTabPage1.ResumeLayout(false);
        this.xtraTabPage1.PerformLayout();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.LookUpEdit txtDeliverTo;
    private DevExpress.XtraGrid.GridControl grdVendors;
    private DevExpress.XtraGrid.Views.Grid.GridView grvVendors;
    private DevExpress.XtraGrid.Columns.GridColumn colname2;
    private DevExpress.XtraGrid.Columns.GridColumn colcinx_commerce_guid;
    private DevExpress.XtraGrid.Columns.GridColumn coldelete;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnRemoveVendor;
    private DevExpress.XtraEditors.LookUpEdit lkpVendors;
    public DevExpress.XtraEditors.CheckEdit chkAutoSubmit;
    private DevExpress.XtraEditors.SimpleButton btnAddVendor;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    public DevExpress.XtraEditors.DateEdit txtRespondBy;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    public DevExpress.XtraEditors.TextEdit txtName;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    public DevExpress.XtraEditors.TextEdit txtNumber;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    public DevExpress.XtraEditors.ComboBoxEdit txtShipVia;
    private DevExpress.XtraEditors.MemoEdit txtComment;
    private DevExpress.XtraGrid.GridControl grdJobItems;
    private DevExpress.XtraGrid.Views.Grid.GridView grvJobItems;
    private DevExpress.XtraGrid.Columns.GridColumn colquantity;
    private DevExpress.XtraGrid.Columns.GridColumn coluom;
    private DevExpress.XtraGrid.Columns.GridColumn colsize;
    private DevExpress.XtraGrid.Columns.GridColumn coladsize;
    private DevExpress.XtraGrid.Columns.GridColumn coldescription;
    private DevExpress.XtraGrid.Columns.GridColumn colmfr_name;
    private DevExpress.XtraGrid.Columns.GridColumn colmfr_part_number;
    private DevExpress.XtraGrid.Columns.GridColumn colupc;
    private DevExpress.XtraGrid.Columns.GridColumn colorg_item_id;
    private DevExpress.XtraGrid.Columns.GridColumn colhph_code;
    private DevExpress.XtraGrid.Columns.GridColumn colorg_system_id;
    private DevExpress.XtraGrid.Columns.GridColumn colweight;
    private DevExpress.XtraGrid.Columns.GridColumn colweightuom;
    private DevExpress.XtraGrid.Columns.GridColumn colJobCost;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lkpMaterialCostCodes;
    private DevExpress.XtraGrid.Columns.GridColumn colorder_conditions;
    private DevExpress.XtraGrid.Columns.GridColumn colwork_breakdown;
    private DevExpress.XtraGrid.Columns.GridColumn colservice_type;
    private DevExpress.XtraGrid.Columns.GridColumn colis_straight;
    private DevExpress.XtraGrid.Columns.GridColumn btnRemove;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDelete;
    private DevExpress.XtraGrid.Columns.GridColumn colmodel_item_guid;
    private DevExpress.XtraEditors.RadioGroup rgpGrouped;
    private DevExpress.XtraEditors.RadioGroup rgpFilters;
    private System.Windows.Forms.BindingSource vendorsBindingSource;
    private System.Windows.Forms.BindingSource bsRfq;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.Utils.Layout.TablePanel tablePanel1;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.LabelControl labelControl9;
}
