namespace BraleVel
{
    partial class ProfileCloneForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileCloneForm));
            this.btnCloneProfile = new DevExpress.XtraEditors.SimpleButton();
            this.grdProfiles = new DevExpress.XtraGrid.GridControl();
            this.grvProfiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coldescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colreference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colcinx_guid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvProfiles)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCloneProfile
            // 
            this.btnCloneProfile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCloneProfile.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCloneProfile.ImageOptions.Image")));
            this.btnCloneProfile.Location = new System.Drawing.Point(386, 182);
            this.btnCloneProfile.Name = "btnCloneProfile";
            this.btnCloneProfile.Size = new System.Drawing.Size(116, 35);
            this.btnCloneProfile.TabIndex = 5;
            this.btnCloneProfile.Text = "Clone Profile";
            this.btnCloneProfile.Click += new System.EventHandler(this.btnCloneProfile_Click);
            // 
            // grdProfiles
            // 
            this.grdProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdProfiles.Location = new System.Drawing.Point(5, 2);
            this.grdProfiles.MainView = this.grvProfiles;
            this.grdProfiles.Name = "grdProfiles";
            this.grdProfiles.Size = new System.Drawing.Size(497, 174);
            this.grdProfiles.TabIndex = 4;
            this.grdProfiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvProfiles});
            // 
            // grvProfiles
            // 
            this.grvProfiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colname,
            this.coldescription,
            this.colreference,
            this.colcinx_guid,
            this.gridColumn1});
            this.grvProfiles.GridControl = this.grdProfiles;
            this.grvProfiles.Name = "grvProfiles";
            this.grvProfiles.OptionsView.ShowGroupPanel = false;
            // 
            // colname
            // 
            this.colname.Caption = "Name";
            this.colname.FieldName = "name";
            this.colname.Name = "colname";
            this.colname.Visible = true;
            this.colname.VisibleIndex = 0;
            // 
            // coldescription
            // 
            this.coldescription.FieldName = "description";
            this.coldescription.Name = "coldescription";
            // 
            // colreference
            // 
            this.colreference.FieldName = "reference";
            this.colreference.Name = "colreference";
            // 
            // colcinx_guid
            // 
            this.colcinx_guid.FieldName = "garraren_guid";
            this.colcinx_guid.Name = "colcinx_guid";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "# of Items";
            this.gridColumn1.DisplayFormat.FormatString = "n2";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.FieldName = "items";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            // 
            // ProfileCloneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 229);
            this.Controls.Add(this.btnCloneProfile);
            this.Controls.Add(this.grdProfiles);
            this.Name = "ProfileCloneForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profile Clone";
            ((System.ComponentModel.ISupportInitialize)(this.grdProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvProfiles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnCloneProfile;
        private DevExpress.XtraGrid.GridControl grdProfiles;
        private DevExpress.XtraGrid.Views.Grid.GridView grvProfiles;
        private DevExpress.XtraGrid.Columns.GridColumn colname;
        private DevExpress.XtraGrid.Columns.GridColumn coldescription;
        private DevExpress.XtraGrid.Columns.GridColumn colreference;
        private DevExpress.XtraGrid.Columns.GridColumn colcinx_guid;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
