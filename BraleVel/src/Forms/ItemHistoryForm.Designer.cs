namespace BraleVel.Forms;

partial class ItemHistoryForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraGrid.GridControl grdHistory;
    private DevExpress.XtraGrid.Views.Grid.GridView grvHistory;
    private System.Windows.Forms.BindingSource itemUpdateHistoryBindingSource;
    private DevExpress.XtraGrid.Columns.GridColumn colcinx_guid;
    private DevExpress.XtraGrid.Columns.GridColumn colupdated;
    private DevExpress.XtraGrid.Columns.GridColumn coltype;
    private DevExpress.XtraGrid.Columns.GridColumn colstatus;
    private DevExpress.XtraGrid.Columns.GridColumn colvalue;
    private DevExpress.XtraGrid.Columns.GridColumn colprice_uom;
    private DevExpress.XtraGrid.Columns.GridColumn coluser;
    private DevExpress.XtraGrid.Columns.GridColumn colmanaged_by;
    private DevExpress.XtraGrid.Columns.GridColumn colaction;
    private DevExpress.XtraGrid.Columns.GridColumn colsource;
    private DevExpress.XtraGrid.Columns.GridColumn colsource_name;
    private DevExpress.XtraGrid.Columns.GridColumn colsource_ref;
    private DevExpress.XtraGrid.Columns.GridColumn coleffective;
    private DevExpress.XtraGrid.Columns.GridColumn colexpiration;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            components = new System.ComponentModel.Container();
            grdHistory = new DevExpress.XtraGrid.GridControl();
            itemUpdateHistoryBindingSource = new System.Windows.Forms.BindingSource(components);
            grvHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            colcinx_guid = new DevExpress.XtraGrid.Columns.GridColumn();
            colupdated = new DevExpress.XtraGrid.Columns.GridColumn();
            coltype = new DevExpress.XtraGrid.Columns.GridColumn();
            colstatus = new DevExpress.XtraGrid.Columns.GridColumn();
            colvalue = new DevExpress.XtraGrid.Columns.GridColumn();
            colprice_uom = new DevExpress.XtraGrid.Columns.GridColumn();
            coluser = new DevExpress.XtraGrid.Columns.GridColumn();
            colmanaged_by = new DevExpress.XtraGrid.Columns.GridColumn();
            colaction = new DevExpress.XtraGrid.Columns.GridColumn();
            colsource = new DevExpress.XtraGrid.Columns.GridColumn();
            colsource_name = new DevExpress.XtraGrid.Columns.GridColumn();
            colsource_ref = new DevExpress.XtraGrid.Columns.GridColumn();
            coleffective = new DevExpress.XtraGrid.Columns.GridColumn();
            colexpiration = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)grdHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemUpdateHistoryBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grvHistory).BeginInit();
            SuspendLayout();
            // 
            // grdHistory
            // 
            grdHistory.DataSource = itemUpdateHistoryBindingSource;
            grdHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            grdHistory.Location = new System.Drawing.Point(0, 0);
            grdHistory.MainView = grvHistory;
            grdHistory.Name = "grdHistory";
            grdHistory.Size = new System.Drawing.Size(1332, 653);
            grdHistory.TabIndex = 0;
            grdHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grvHistory });
            // 
            // itemUpdateHistoryBindingSource
            // 
            itemUpdateHistoryBindingSource.DataSource = typeof(BraneNo.Models.ItemUpdateHistory);
            // 
            // grvHistory
            // 
            grvHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colcinx_guid, colupdated, coltype, colstatus, colvalue, colprice_uom, coluser, colmanaged_by, colaction, colsource, colsource_name, colsource_ref, coleffective, colexpiration });
            grvHistory.GridControl = grdHistory;
            grvHistory.Name = "grvHistory";
            grvHistory.OptionsBehavior.ReadOnly = true;
            // 
            // colcinx_guid
            // 
            colcinx_guid.FieldName = "garraren_guid";
            colcinx_guid.Name = "colcinx_guid";
            // 
            // colupdated
            // 
            colupdated.Caption = "Updated";
            colupdated.FieldName = "updated";
            colupdated.Name = "colupdated";
            colupdated.Visible = true;
            colupdated.VisibleIndex = 0;
            colupdated.Width = 100;
            // 
            // coltype
            // 
            coltype.Caption = "Type";
            coltype.FieldName = "type";
            coltype.Name = "coltype";
            coltype.Visible = true;
            coltype.VisibleIndex = 1;
            coltype.Width = 92;
            // 
            // colstatus
            // 
            colstatus.Caption = "Status";
            colstatus.FieldName = "status";
            colstatus.Name = "colstatus";
            colstatus.Visible = true;
            colstatus.VisibleIndex = 2;
            colstatus.Width = 79;
            // 
            // colvalue
            // 
            colvalue.Caption = "Value";
            colvalue.DisplayFormat.FormatString = "{0:n2}";
            colvalue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colvalue.FieldName = "value";
            colvalue.Name = "colvalue";
            colvalue.Visible = true;
            colvalue.VisibleIndex = 3;
            colvalue.Width = 82;
            // 
            // colprice_uom
            // 
            colprice_uom.Caption = "UOM";
            colprice_uom.FieldName = "price_uom";
            colprice_uom.Name = "colprice_uom";
            colprice_uom.Visible = true;
            colprice_uom.VisibleIndex = 4;
            colprice_uom.Width = 77;
            // 
            // coluser
            // 
            coluser.Caption = "User";
            coluser.FieldName = "user";
            coluser.Name = "coluser";
            coluser.Visible = true;
            coluser.VisibleIndex = 5;
            coluser.Width = 107;
            // 
            // colmanaged_by
            // 
            colmanaged_by.Caption = "Managed By";
            colmanaged_by.FieldName = "managed_by";
            colmanaged_by.Name = "colmanaged_by";
            colmanaged_by.Visible = true;
            colmanaged_by.VisibleIndex = 6;
            colmanaged_by.Width = 107;
            // 
            // colaction
            // 
            colaction.Caption = "Action";
            colaction.FieldName = "action";
            colaction.Name = "colaction";
            colaction.Visible = true;
            colaction.VisibleIndex = 7;
            colaction.Width = 107;
            // 
            // colsource
            // 
            colsource.Caption = "Source";
            colsource.FieldName = "source";
            colsource.Name = "colsource";
            colsource.Visible = true;
            colsource.VisibleIndex = 8;
            colsource.Width = 107;
            // 
            // colsource_name
            // 
            colsource_name.Caption = "Source Name";
            colsource_name.FieldName = "source_name";
            colsource_name.Name = "colsource_name";
            colsource_name.Visible = true;
            colsource_name.VisibleIndex = 9;
            colsource_name.Width = 107;
            // 
            // colsource_ref
            // 
            colsource_ref.Caption = "Source Ref.";
            colsource_ref.FieldName = "source_ref";
            colsource_ref.Name = "colsource_ref";
            colsource_ref.Visible = true;
            colsource_ref.VisibleIndex = 10;
            colsource_ref.Width = 165;
            // 
            // coleffective
            // 
            coleffective.Caption = "Effective";
            coleffective.FieldName = "effective";
            coleffective.Name = "coleffective";
            coleffective.Visible = true;
            coleffective.VisibleIndex = 11;
            coleffective.Width = 90;
            // 
            // colexpiration
            // 
            colexpiration.Caption = "Expiration";
            colexpiration.FieldName = "expiration";
            colexpiration.Name = "colexpiration";
            colexpiration.Visible = true;
            colexpiration.VisibleIndex = 12;
            colexpiration.Width = 87;
            // 
            // ItemHistoryForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1332, 653);
            Controls.Add(grdHistory);
            MinimizeBox = false;
            Name = "ItemHistoryForm";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Item Update History";
            ((System.ComponentModel.ISupportInitialize)grdHistory).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemUpdateHistoryBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)grvHistory).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
