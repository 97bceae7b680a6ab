using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace BraleVel.Modules
{
	partial class JobDetails
	{
		private IContainer components;
		private RadioGroup rgpGrouped;
		private LayoutControl lycFacetedSearch;
		private LayoutControlGroup Root;
		private GridControl grdJobItems;
		private GridView grvJobItems;
		private GridColumn colquantity;
		private GridColumn coluom;
		private GridColumn colsize;
		private GridColumn coladsize;
		private GridColumn coldescription;
		private GridColumn colmfr_name;
		private GridColumn colmfr_part_number;
		private GridColumn colorg_item_id;
		private GridColumn colhph_code;
		private GridColumn colorg_system_id;
		private GridColumn colweight;
		private GridColumn colWeightUom;
		private GridColumn colJobCost;
		private RepositoryItemLookUpEdit lkpMaterialCostCodes;
		private GridColumn colorder_conditions;
		private GridColumn colwork_breakdown;
		private GridColumn colservice_type;
		private GridColumn colis_straight;
		private LabelControl labelControl1;
		private BindingSource jobItemsBindingSource;
		private GridColumn colprice;
		private GridColumn colmp_value;
		private GridColumn colunit_price;
		private GridColumn colext_price;
		private GridColumn colisinrfq;
		private GridColumn colisinrfq2;
		private GridColumn colparent;
		private GridColumn colhasanc;
		private GridColumn colguid;
		private DevExpress.Utils.Layout.TablePanel tablePanel1;
		private LabelControl labelControl6;
		private LabelControl labelControl5;
		private DropDownButton btnNewTransaction;
		private SimpleButton btnPrint;
		private PopupMenu popupMenu;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem btnRfq;
		private BarButtonItem btnPurchaseOrder;
		private SimpleButton btnAddItems;
		private LabelControl lblOpenTransaction;
		private SimpleButton btnOpenTransaction;
		private GridColumn btnHistory;
		private RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private SimpleButton btnClearFilters;
		private SimpleButton btnSyncNow;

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
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobDetails));
			this.colisinrfq2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colisinrfq = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colparent = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpMaterialCostCodes = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.rgpGrouped = new DevExpress.XtraEditors.RadioGroup();
			this.lycFacetedSearch = new DevExpress.XtraLayout.LayoutControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.grdJobItems = new DevExpress.XtraGrid.GridControl();
			this.grvJobItems = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colquantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.coluom = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colsize = new DevExpress.XtraGrid.Columns.GridColumn();
			this.coladsize = new DevExpress.XtraGrid.Columns.GridColumn();
			this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colmfr_name = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colmfr_part_number = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colorg_item_id = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colhph_code = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colorg_system_id = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colweight = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colWeightUom = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colJobCost = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colorder_conditions = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colwork_breakdown = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colservice_type = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colis_straight = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colprice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colmp_value = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colunit_price = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colext_price = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colhasanc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colguid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnHistory = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.jobItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
			this.btnClearFilters = new DevExpress.XtraEditors.SimpleButton();
			this.btnSyncNow = new DevExpress.XtraEditors.SimpleButton();
			this.btnOpenTransaction = new DevExpress.XtraEditors.SimpleButton();
			this.lblOpenTransaction = new DevExpress.XtraEditors.LabelControl();
			this.btnAddItems = new DevExpress.XtraEditors.SimpleButton();
			this.btnNewTransaction = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.btnRfq = new DevExpress.XtraBars.BarButtonItem();
			this.btnPurchaseOrder = new DevExpress.XtraBars.BarButtonItem();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpMaterialCostCodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgpGrouped.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lycFacetedSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdJobItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvJobItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jobItemsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).BeginInit();
			this.tablePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// mvvmContext
			// 
			this.mvvmContext.ViewModelType = typeof(BraleVel.ViewModels.JobDetailsViewModel);
			// 
			// colisinrfq2
			// 
			this.colisinrfq2.Caption = "InRfq2";
			this.colisinrfq2.FieldName = "is_in_rfq2";
			this.colisinrfq2.MinWidth = 23;
			this.colisinrfq2.Name = "colisinrfq2";
			this.colisinrfq2.OptionsColumn.ReadOnly = true;
			this.colisinrfq2.Width = 86;
			// 
			// colisinrfq
			// 
			this.colisinrfq.Caption = "InRfq";
			this.colisinrfq.FieldName = "is_in_rfq";
			this.colisinrfq.MinWidth = 23;
			this.colisinrfq.Name = "colisinrfq";
			this.colisinrfq.OptionsColumn.ReadOnly = true;
			this.colisinrfq.Width = 86;
			// 
			// colparent
			// 
			this.colparent.Caption = "Parent";
			this.colparent.FieldName = "parent";
			this.colparent.MinWidth = 23;
			this.colparent.Name = "colparent";
			this.colparent.Width = 86;
			// 
			// lkpMaterialCostCodes
			// 
			this.lkpMaterialCostCodes.AutoHeight = false;
			this.lkpMaterialCostCodes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lkpMaterialCostCodes.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "Name", 23, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending, DevExpress.Utils.DefaultBoolean.Default)});
			this.lkpMaterialCostCodes.DisplayMember = "name";
			this.lkpMaterialCostCodes.Name = "lkpMaterialCostCodes";
			this.lkpMaterialCostCodes.NullText = "";
			this.lkpMaterialCostCodes.ValueMember = "name";
			// 
			// rgpGrouped
			// 
			this.tablePanel1.SetColumn(this.rgpGrouped, 0);
			this.rgpGrouped.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rgpGrouped.Location = new System.Drawing.Point(4, 118);
			this.rgpGrouped.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.rgpGrouped.Name = "rgpGrouped";
			this.rgpGrouped.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgpGrouped.Properties.Appearance.Options.UseBackColor = true;
			this.rgpGrouped.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgpGrouped.Properties.Columns = 1;
			this.rgpGrouped.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Grouped"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ungrouped")});
			this.tablePanel1.SetRow(this.rgpGrouped, 2);
			this.rgpGrouped.Size = new System.Drawing.Size(368, 65);
			this.rgpGrouped.TabIndex = 34;
			this.rgpGrouped.SelectedIndexChanged += new System.EventHandler(this.rgpGrouped_SelectedIndexChanged);
			// 
			// lycFacetedSearch
			// 
			this.lycFacetedSearch.Appearance.Control.BorderColor = System.Drawing.Color.Gray;
			this.lycFacetedSearch.Appearance.Control.Options.UseBorderColor = true;
			this.tablePanel1.SetColumn(this.lycFacetedSearch, 0);
			this.tablePanel1.SetColumnSpan(this.lycFacetedSearch, 2);
			this.lycFacetedSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lycFacetedSearch.Location = new System.Drawing.Point(4, 230);
			this.lycFacetedSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lycFacetedSearch.Name = "lycFacetedSearch";
			this.lycFacetedSearch.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(520, 260, 650, 400);
			this.lycFacetedSearch.Root = this.Root;
			this.tablePanel1.SetRow(this.lycFacetedSearch, 4);
			this.lycFacetedSearch.Size = new System.Drawing.Size(423, 1013);
			this.lycFacetedSearch.TabIndex = 33;
			this.lycFacetedSearch.Text = "Faceted Search";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(423, 1013);
			this.Root.TextVisible = false;
			// 
			// grdJobItems
			// 
			this.tablePanel1.SetColumn(this.grdJobItems, 2);
			this.tablePanel1.SetColumnSpan(this.grdJobItems, 6);
			this.grdJobItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdJobItems.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			gridLevelNode1.RelationName = "Level1";
			this.grdJobItems.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
			gridLevelNode1});
			this.grdJobItems.Location = new System.Drawing.Point(434, 68);
			this.grdJobItems.MainView = this.grvJobItems;
			this.grdJobItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grdJobItems.Name = "grdJobItems";
			this.grdJobItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.lkpMaterialCostCodes,
			this.repositoryItemButtonEdit1});
			this.tablePanel1.SetRow(this.grdJobItems, 1);
			this.tablePanel1.SetRowSpan(this.grdJobItems, 4);
			this.grdJobItems.Size = new System.Drawing.Size(1909, 1175);
			this.grdJobItems.TabIndex = 28;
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
			this.colorg_item_id,
			this.colhph_code,
			this.colorg_system_id,
			this.colweight,
			this.colWeightUom,
			this.colJobCost,
			this.colorder_conditions,
			this.colwork_breakdown,
			this.colservice_type,
			this.colis_straight,
			this.colprice,
			this.colmp_value,
			this.colunit_price,
			this.colext_price,
			this.colisinrfq,
			this.colisinrfq2,
			this.colparent,
			this.colhasanc,
			this.colguid,
			this.btnHistory});
			this.grvJobItems.DetailHeight = 450;
			gridFormatRule1.ApplyToRow = true;
			gridFormatRule1.Column = this.colisinrfq2;
			gridFormatRule1.Name = "groupedFormat";
			formatConditionRuleValue1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			formatConditionRuleValue1.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue1.Value1 = "1";
			gridFormatRule1.Rule = formatConditionRuleValue1;
			gridFormatRule2.ApplyToRow = true;
			gridFormatRule2.Column = this.colisinrfq;
			gridFormatRule2.Name = "ungroupedFormat";
			formatConditionRuleValue2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			formatConditionRuleValue2.Appearance.Options.UseBackColor = true;
			formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
			formatConditionRuleValue2.Value1 = "1";
			gridFormatRule2.Rule = formatConditionRuleValue2;
			gridFormatRule3.ApplyToRow = true;
			gridFormatRule3.Column = this.colparent;
			gridFormatRule3.Name = "ancillariesFormat";
			formatConditionRuleExpression1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			formatConditionRuleExpression1.Appearance.Options.UseBackColor = true;
			formatConditionRuleExpression1.Expression = "Not IsNullOrEmpty([parent])";
			gridFormatRule3.Rule = formatConditionRuleExpression1;
			this.grvJobItems.FormatRules.Add(gridFormatRule1);
			this.grvJobItems.FormatRules.Add(gridFormatRule2);
			this.grvJobItems.FormatRules.Add(gridFormatRule3);
			this.grvJobItems.GridControl = this.grdJobItems;
			this.grvJobItems.Name = "grvJobItems";
			this.grvJobItems.OptionsSelection.CheckBoxSelectorField = "selected";
			this.grvJobItems.OptionsSelection.MultiSelect = true;
			this.grvJobItems.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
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
			this.colquantity.Caption = "Qty/Length";
			this.colquantity.DisplayFormat.FormatString = "n2";
			this.colquantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colquantity.FieldName = "quantity";
			this.colquantity.MinWidth = 23;
			this.colquantity.Name = "colquantity";
			this.colquantity.Visible = true;
			this.colquantity.VisibleIndex = 1;
			this.colquantity.Width = 114;
			// 
			// coluom
			// 
			this.coluom.AppearanceCell.Options.UseTextOptions = true;
			this.coluom.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.coluom.AppearanceHeader.Options.UseTextOptions = true;
			this.coluom.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.coluom.Caption = "UOM";
			this.coluom.FieldName = "uom";
			this.coluom.MinWidth = 23;
			this.coluom.Name = "coluom";
			this.coluom.OptionsColumn.ReadOnly = true;
			this.coluom.Visible = true;
			this.coluom.VisibleIndex = 2;
			this.coluom.Width = 88;
			// 
			// colsize
			// 
			this.colsize.Caption = "Size";
			this.colsize.FieldName = "size";
			this.colsize.MinWidth = 23;
			this.colsize.Name = "colsize";
			this.colsize.OptionsColumn.ReadOnly = true;
			this.colsize.Visible = true;
			this.colsize.VisibleIndex = 3;
			this.colsize.Width = 122;
			// 
			// coladsize
			// 
			this.coladsize.Caption = "AD Size";
			this.coladsize.FieldName = "ad_size";
			this.coladsize.MinWidth = 23;
			this.coladsize.Name = "coladsize";
			this.coladsize.OptionsColumn.ReadOnly = true;
			this.coladsize.Visible = true;
			this.coladsize.VisibleIndex = 4;
			this.coladsize.Width = 118;
			// 
			// coldescription
			// 
			this.coldescription.Caption = "Description";
			this.coldescription.FieldName = "description";
			this.coldescription.MinWidth = 23;
			this.coldescription.Name = "coldescription";
			this.coldescription.OptionsColumn.ReadOnly = true;
			this.coldescription.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "description", "# of Items: {0:n0}")});
			this.coldescription.Visible = true;
			this.coldescription.VisibleIndex = 5;
			this.coldescription.Width = 211;
			// 
			// colmfr_name
			// 
			this.colmfr_name.Caption = "Mfr. Name";
			this.colmfr_name.FieldName = "mfr_name";
			this.colmfr_name.MinWidth = 23;
			this.colmfr_name.Name = "colmfr_name";
			this.colmfr_name.OptionsColumn.ReadOnly = true;
			this.colmfr_name.Visible = true;
			this.colmfr_name.VisibleIndex = 6;
			this.colmfr_name.Width = 187;
			// 
			// colmfr_part_number
			// 
			this.colmfr_part_number.Caption = "Mfr. Part #";
			this.colmfr_part_number.FieldName = "mfr_part_number";
			this.colmfr_part_number.MinWidth = 23;
			this.colmfr_part_number.Name = "colmfr_part_number";
			this.colmfr_part_number.OptionsColumn.ReadOnly = true;
			this.colmfr_part_number.Visible = true;
			this.colmfr_part_number.VisibleIndex = 7;
			this.colmfr_part_number.Width = 89;
			// 
			// colorg_item_id
			// 
			this.colorg_item_id.Caption = "Org Part #";
			this.colorg_item_id.FieldName = "org_item_id";
			this.colorg_item_id.MinWidth = 23;
			this.colorg_item_id.Name = "colorg_item_id";
			this.colorg_item_id.OptionsColumn.ReadOnly = true;
			this.colorg_item_id.Width = 91;
			// 
			// colhph_code
			// 
			this.colhph_code.Caption = "HPH Code";
			this.colhph_code.FieldName = "hph_code";
			this.colhph_code.MinWidth = 23;
			this.colhph_code.Name = "colhph_code";
			this.colhph_code.OptionsColumn.ReadOnly = true;
			this.colhph_code.Width = 91;
			// 
			// colorg_system_id
			// 
			this.colorg_system_id.Caption = "Database Id";
			this.colorg_system_id.FieldName = "org_system_id";
			this.colorg_system_id.MinWidth = 23;
			this.colorg_system_id.Name = "colorg_system_id";
			this.colorg_system_id.OptionsColumn.ReadOnly = true;
			this.colorg_system_id.Width = 91;
			// 
			// colweight
			// 
			this.colweight.AppearanceCell.Options.UseTextOptions = true;
			this.colweight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colweight.AppearanceHeader.Options.UseTextOptions = true;
			this.colweight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colweight.Caption = "Weight";
			this.colweight.DisplayFormat.FormatString = "n2";
			this.colweight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colweight.FieldName = "weight";
			this.colweight.MinWidth = 23;
			this.colweight.Name = "colweight";
			this.colweight.OptionsColumn.ReadOnly = true;
			this.colweight.Visible = true;
			this.colweight.VisibleIndex = 8;
			this.colweight.Width = 77;
			// 
			// colWeightUom
			// 
			this.colWeightUom.Caption = "UOM";
			this.colWeightUom.FieldName = "weight_uom";
			this.colWeightUom.MinWidth = 23;
			this.colWeightUom.Name = "colWeightUom";
			this.colWeightUom.OptionsColumn.ReadOnly = true;
			this.colWeightUom.Width = 86;
			// 
			// colJobCost
			// 
			this.colJobCost.Caption = "Cost Code";
			this.colJobCost.ColumnEdit = this.lkpMaterialCostCodes;
			this.colJobCost.FieldName = "material_cost_code_name";
			this.colJobCost.MinWidth = 23;
			this.colJobCost.Name = "colJobCost";
			this.colJobCost.Width = 91;
			// 
			// colorder_conditions
			// 
			this.colorder_conditions.AppearanceHeader.Options.UseTextOptions = true;
			this.colorder_conditions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colorder_conditions.Caption = "Allow Substitutes";
			this.colorder_conditions.FieldName = "allow_substitutes";
			this.colorder_conditions.MinWidth = 23;
			this.colorder_conditions.Name = "colorder_conditions";
			this.colorder_conditions.Width = 91;
			// 
			// colwork_breakdown
			// 
			this.colwork_breakdown.AppearanceCell.Options.UseTextOptions = true;
			this.colwork_breakdown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colwork_breakdown.AppearanceHeader.Options.UseTextOptions = true;
			this.colwork_breakdown.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colwork_breakdown.Caption = "Service";
			this.colwork_breakdown.FieldName = "system";
			this.colwork_breakdown.MinWidth = 23;
			this.colwork_breakdown.Name = "colwork_breakdown";
			this.colwork_breakdown.OptionsColumn.ReadOnly = true;
			this.colwork_breakdown.Width = 109;
			// 
			// colservice_type
			// 
			this.colservice_type.Caption = "Service Type";
			this.colservice_type.FieldName = "service_type";
			this.colservice_type.MinWidth = 23;
			this.colservice_type.Name = "colservice_type";
			this.colservice_type.OptionsColumn.ReadOnly = true;
			this.colservice_type.Width = 86;
			// 
			// colis_straight
			// 
			this.colis_straight.Caption = "Is Straight";
			this.colis_straight.FieldName = "is_straight";
			this.colis_straight.MinWidth = 23;
			this.colis_straight.Name = "colis_straight";
			this.colis_straight.OptionsColumn.ReadOnly = true;
			this.colis_straight.Width = 86;
			// 
			// colprice
			// 
			this.colprice.AppearanceCell.Options.UseTextOptions = true;
			this.colprice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colprice.AppearanceHeader.Options.UseTextOptions = true;
			this.colprice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colprice.Caption = "Price";
			this.colprice.DisplayFormat.FormatString = "n2";
			this.colprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colprice.FieldName = "price";
			this.colprice.MinWidth = 23;
			this.colprice.Name = "colprice";
			this.colprice.OptionsColumn.ReadOnly = true;
			this.colprice.Visible = true;
			this.colprice.VisibleIndex = 9;
			this.colprice.Width = 87;
			// 
			// colmp_value
			// 
			this.colmp_value.AppearanceCell.Options.UseTextOptions = true;
			this.colmp_value.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colmp_value.AppearanceHeader.Options.UseTextOptions = true;
			this.colmp_value.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colmp_value.Caption = "Multiplier";
			this.colmp_value.DisplayFormat.FormatString = "n2";
			this.colmp_value.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colmp_value.FieldName = "multiplier";
			this.colmp_value.MinWidth = 23;
			this.colmp_value.Name = "colmp_value";
			this.colmp_value.OptionsColumn.ReadOnly = true;
			this.colmp_value.Width = 74;
			// 
			// colunit_price
			// 
			this.colunit_price.AppearanceCell.Options.UseTextOptions = true;
			this.colunit_price.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colunit_price.AppearanceHeader.Options.UseTextOptions = true;
			this.colunit_price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colunit_price.Caption = "Unit Price";
			this.colunit_price.DisplayFormat.FormatString = "n2";
			this.colunit_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colunit_price.FieldName = "unit_price";
			this.colunit_price.MinWidth = 23;
			this.colunit_price.Name = "colunit_price";
			this.colunit_price.OptionsColumn.ReadOnly = true;
			this.colunit_price.Width = 78;
			// 
			// colext_price
			// 
			this.colext_price.AppearanceCell.Options.UseTextOptions = true;
			this.colext_price.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colext_price.AppearanceHeader.Options.UseTextOptions = true;
			this.colext_price.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.colext_price.Caption = "Extended Price";
			this.colext_price.DisplayFormat.FormatString = "n2";
			this.colext_price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.colext_price.FieldName = "extended_price";
			this.colext_price.MinWidth = 23;
			this.colext_price.Name = "colext_price";
			this.colext_price.OptionsColumn.ReadOnly = true;
			this.colext_price.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "extended_price", "{0:n2}")});
			this.colext_price.Visible = true;
			this.colext_price.VisibleIndex = 10;
			this.colext_price.Width = 129;
			// 
			// colhasanc
			// 
			this.colhasanc.Caption = "Ancillaries";
			this.colhasanc.FieldName = "has_ancillaries";
			this.colhasanc.MinWidth = 23;
			this.colhasanc.Name = "colhasanc";
			this.colhasanc.Width = 86;
			// 
			// colguid
			// 
			this.colguid.Caption = "Model ID";
			this.colguid.FieldName = "model_item_guid";
			this.colguid.MinWidth = 23;
			this.colguid.Name = "colguid";
			this.colguid.Width = 86;
			// 
			// btnHistory
			// 
			this.btnHistory.AppearanceHeader.Options.UseTextOptions = true;
			this.btnHistory.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.btnHistory.Caption = "History";
			this.btnHistory.ColumnEdit = this.repositoryItemButtonEdit1;
			this.btnHistory.MinWidth = 23;
			this.btnHistory.Name = "btnHistory";
			this.btnHistory.Visible = true;
			this.btnHistory.VisibleIndex = 11;
			this.btnHistory.Width = 86;
			// 
			// repositoryItemButtonEdit1
			// 
			this.repositoryItemButtonEdit1.AutoHeight = false;
			editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
			this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
			this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repositoryItemButtonEdit1.Click += new System.EventHandler(this.repositoryItemButtonEdit1_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tablePanel1.SetColumn(this.labelControl1, 0);
			this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl1.Location = new System.Drawing.Point(18, 193);
			this.labelControl1.Margin = new System.Windows.Forms.Padding(14, 4, 3, 4);
			this.labelControl1.Name = "labelControl1";
			this.tablePanel1.SetRow(this.labelControl1, 3);
			this.labelControl1.Size = new System.Drawing.Size(354, 28);
			this.labelControl1.TabIndex = 17;
			this.labelControl1.Text = "Filters";
			// 
			// tablePanel1
			// 
			this.tablePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] {
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 300F),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 50F),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 200F),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 50F),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 173F),
			new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 100F)});
			this.tablePanel1.Controls.Add(this.btnClearFilters);
			this.tablePanel1.Controls.Add(this.btnSyncNow);
			this.tablePanel1.Controls.Add(this.btnOpenTransaction);
			this.tablePanel1.Controls.Add(this.lblOpenTransaction);
			this.tablePanel1.Controls.Add(this.btnAddItems);
			this.tablePanel1.Controls.Add(this.btnNewTransaction);
			this.tablePanel1.Controls.Add(this.btnPrint);
			this.tablePanel1.Controls.Add(this.labelControl6);
			this.tablePanel1.Controls.Add(this.labelControl5);
			this.tablePanel1.Controls.Add(this.lycFacetedSearch);
			this.tablePanel1.Controls.Add(this.labelControl1);
			this.tablePanel1.Controls.Add(this.rgpGrouped);
			this.tablePanel1.Controls.Add(this.grdJobItems);
			this.tablePanel1.Location = new System.Drawing.Point(3, 54);
			this.tablePanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.tablePanel1.Name = "tablePanel1";
			this.tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] {
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 50F),
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 40F),
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 60F),
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Absolute, 30F),
			new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 40F)});
			this.tablePanel1.Size = new System.Drawing.Size(1877, 998);
			this.tablePanel1.TabIndex = 16;
			// 
			// btnClearFilters
			// 
			this.tablePanel1.SetColumn(this.btnClearFilters, 1);
			this.btnClearFilters.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClearFilters.ImageOptions.Image")));
			this.btnClearFilters.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
			this.btnClearFilters.Location = new System.Drawing.Point(379, 193);
			this.btnClearFilters.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnClearFilters.Name = "btnClearFilters";
			this.tablePanel1.SetRow(this.btnClearFilters, 3);
			this.btnClearFilters.Size = new System.Drawing.Size(48, 28);
			this.btnClearFilters.TabIndex = 42;
			this.btnClearFilters.Click += new System.EventHandler(this.btnClearFilters_Click);
			// 
			// btnOpenTransaction
			// 
			this.tablePanel1.SetColumn(this.btnOpenTransaction, 4);
			this.btnOpenTransaction.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOpenTransaction.ImageOptions.SvgImage")));
			this.btnOpenTransaction.Location = new System.Drawing.Point(1264, 8);
			this.btnOpenTransaction.Margin = new System.Windows.Forms.Padding(6);
			this.btnOpenTransaction.Name = "btnOpenTransaction";
			this.tablePanel1.SetRow(this.btnOpenTransaction, 0);
			this.btnOpenTransaction.Size = new System.Drawing.Size(274, 48);
			this.btnOpenTransaction.TabIndex = 41;
			this.btnOpenTransaction.Text = "Open Transaction";
			this.btnOpenTransaction.Click += new System.EventHandler(this.btnOpenTransaction_Click);
			// 
			// lblOpenTransaction
			// 
			this.lblOpenTransaction.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOpenTransaction.Appearance.ForeColor = System.Drawing.Color.Black;
			this.lblOpenTransaction.Appearance.Options.UseFont = true;
			this.lblOpenTransaction.Appearance.Options.UseForeColor = true;
			this.lblOpenTransaction.Appearance.Options.UseTextOptions = true;
			this.lblOpenTransaction.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.lblOpenTransaction.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblOpenTransaction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tablePanel1.SetColumn(this.lblOpenTransaction, 3);
			this.lblOpenTransaction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblOpenTransaction.Location = new System.Drawing.Point(654, 5);
			this.lblOpenTransaction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblOpenTransaction.Name = "lblOpenTransaction";
			this.tablePanel1.SetRow(this.lblOpenTransaction, 0);
			this.lblOpenTransaction.Size = new System.Drawing.Size(599, 53);
			this.lblOpenTransaction.TabIndex = 40;
			this.lblOpenTransaction.Text = "Open Transaction:";
			// 
			// btnSyncNow
			// 
			this.tablePanel1.SetColumn(this.btnSyncNow, 1);
			this.btnSyncNow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSyncNow.Margin = new System.Windows.Forms.Padding(6);
			this.btnSyncNow.Name = "btnSyncNow";
			this.tablePanel1.SetRow(this.btnSyncNow, 0);
			this.btnSyncNow.Text = "Sync Now";
			this.btnSyncNow.Click += new System.EventHandler(this.btnSyncProject_Click);
			// 
			// btnAddItems
			// 
			this.tablePanel1.SetColumn(this.btnAddItems, 5);
			this.btnAddItems.Location = new System.Drawing.Point(1553, 8);
			this.btnAddItems.Margin = new System.Windows.Forms.Padding(6);
			this.btnAddItems.Name = "btnAddItems";
			this.tablePanel1.SetRow(this.btnAddItems, 0);
			this.btnAddItems.Size = new System.Drawing.Size(343, 48);
			this.btnAddItems.TabIndex = 39;
			this.btnAddItems.Text = "Add Item(s) to Transaction ";
			this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
			// 
			// btnNewTransaction
			// 
			this.tablePanel1.SetColumn(this.btnNewTransaction, 6);
			this.btnNewTransaction.DropDownControl = this.popupMenu;
			this.btnNewTransaction.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnNewTransaction.ImageOptions.SvgImage")));
			this.btnNewTransaction.Location = new System.Drawing.Point(1910, 8);
			this.btnNewTransaction.Margin = new System.Windows.Forms.Padding(6);
			this.btnNewTransaction.Name = "btnNewTransaction";
			this.tablePanel1.SetRow(this.btnNewTransaction, 0);
			this.btnNewTransaction.Size = new System.Drawing.Size(304, 48);
			this.btnNewTransaction.TabIndex = 38;
			this.btnNewTransaction.Text = "New Transaction";
			this.btnNewTransaction.Click += new System.EventHandler(this.btnNewTransaction_Click);
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.btnRfq),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnPurchaseOrder)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			// 
			// btnRfq
			// 
			this.btnRfq.Caption = "RFQ";
			this.btnRfq.Id = 0;
			this.btnRfq.Name = "btnRfq";
			this.btnRfq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRFQ_ItemClick);
			// 
			// btnPurchaseOrder
			// 
			this.btnPurchaseOrder.Caption = "Purchase Order";
			this.btnPurchaseOrder.Id = 1;
			this.btnPurchaseOrder.Name = "btnPurchaseOrder";
			// 
			// barManager
			// 
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.btnRfq,
			this.btnPurchaseOrder});
			this.barManager.MaxItemId = 2;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager;
			this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.barDockControlTop.Size = new System.Drawing.Size(1880, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 1056);
			this.barDockControlBottom.Manager = this.barManager;
			this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.barDockControlBottom.Size = new System.Drawing.Size(1880, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager;
			this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 1056);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1880, 0);
			this.barDockControlRight.Manager = this.barManager;
			this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 1056);
			// 
			// btnPrint
			// 
			this.tablePanel1.SetColumn(this.btnPrint, 7);
			this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
			this.btnPrint.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnPrint.Location = new System.Drawing.Point(2229, 8);
			this.btnPrint.Margin = new System.Windows.Forms.Padding(6);
			this.btnPrint.Name = "btnPrint";
			this.tablePanel1.SetRow(this.btnPrint, 0);
			this.btnPrint.Size = new System.Drawing.Size(110, 48);
			this.btnPrint.TabIndex = 37;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControl6.Appearance.Options.UseFont = true;
			this.labelControl6.Appearance.Options.UseForeColor = true;
			this.labelControl6.Appearance.Options.UseTextOptions = true;
			this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tablePanel1.SetColumn(this.labelControl6, 0);
			this.labelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl6.Location = new System.Drawing.Point(18, 5);
			this.labelControl6.Margin = new System.Windows.Forms.Padding(14, 4, 3, 4);
			this.labelControl6.Name = "labelControl6";
			this.tablePanel1.SetRow(this.labelControl6, 0);
			this.labelControl6.Size = new System.Drawing.Size(354, 53);
			this.labelControl6.TabIndex = 36;
			this.labelControl6.Text = "Items";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControl5.Appearance.Options.UseFont = true;
			this.labelControl5.Appearance.Options.UseForeColor = true;
			this.labelControl5.Appearance.Options.UseTextOptions = true;
			this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.tablePanel1.SetColumn(this.labelControl5, 0);
			this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl5.Location = new System.Drawing.Point(18, 68);
			this.labelControl5.Margin = new System.Windows.Forms.Padding(14, 4, 3, 4);
			this.labelControl5.Name = "labelControl5";
			this.tablePanel1.SetRow(this.labelControl5, 1);
			this.labelControl5.Size = new System.Drawing.Size(354, 40);
			this.labelControl5.TabIndex = 35;
			this.labelControl5.Text = "Display Type";
			// 
			// JobDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tablePanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "JobDetails";
			this.Size = new System.Drawing.Size(1880, 1056);
			this.Load += new System.EventHandler(this.JobDetails_Load);
			this.Leave += new System.EventHandler(this.JobDetails_Leave);
			this.Controls.SetChildIndex(this.barDockControlTop, 0);
			this.Controls.SetChildIndex(this.barDockControlBottom, 0);
			this.Controls.SetChildIndex(this.barDockControlRight, 0);
			this.Controls.SetChildIndex(this.barDockControlLeft, 0);
			this.Controls.SetChildIndex(this.tablePanel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpMaterialCostCodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgpGrouped.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lycFacetedSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdJobItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvJobItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.jobItemsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePanel1)).EndInit();
			this.tablePanel1.ResumeLayout(false);
			this.tablePanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
