using System;
using System.Linq;
using BraleVel.ViewModels;
namespace BraleVel.Modules
{
    /// <summary>
    /// Module that edits the current user's settings object, with lookups filled from the
    /// fabrication database's supplier groups and suppliers.
    /// </summary>
    public class FabricationSettings : BaseModule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FabricationSettings));
            this.lkpOEM = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lkpUPC = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkIdAsBratenexCode = new DevExpress.XtraEditors.CheckEdit();
            this.lkpSupplierID = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lkpPriceList = new DevExpress.XtraEditors.LookUpEdit();
            this.lkpSupplierGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.garrarenSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOEM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpUPC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIdAsBratenexCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSupplierID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPriceList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSupplierGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.garrarenSettingsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mvvmContext
            // 
            this.mvvmContext.ViewModelType = typeof(FabricationSettingsViewModel);

            // 
            // lkpOEM
            // 
            this.lkpOEM.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.garrarenSettingsBindingSource, "oem_code", true));
            this.lkpOEM.Location = new System.Drawing.Point(134, 229);
            this.lkpOEM.Name = "lkpOEM";
            this.lkpOEM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpOEM.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.lkpOEM.Properties.DisplayMember = "Name";
            this.lkpOEM.Properties.NullText = "";
            this.lkpOEM.Properties.ValueMember = "Name";
            this.lkpOEM.Size = new System.Drawing.Size(261, 20);
            this.lkpOEM.TabIndex = 33;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(28, 232);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(61, 14);
            this.labelControl2.TabIndex = 34;
            this.labelControl2.Text = "OEM Code:";
            // 
            // lkpUPC
            // 
            this.lkpUPC.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.garrarenSettingsBindingSource, "upc_code", true));
            this.lkpUPC.Location = new System.Drawing.Point(134, 192);
            this.lkpUPC.Name = "lkpUPC";
            this.lkpUPC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpUPC.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.lkpUPC.Properties.DisplayMember = "Name";
            this.lkpUPC.Properties.NullText = "";
            this.lkpUPC.Properties.ValueMember = "Name";
            this.lkpUPC.Size = new System.Drawing.Size(261, 20);
            this.lkpUPC.TabIndex = 31;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(28, 195);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(58, 14);
            this.labelControl1.TabIndex = 32;
            this.labelControl1.Text = "UPC Code:";
            // 
            // chkIdAsBratenexCode
            // 
            this.chkIdAsBratenexCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.garrarenSettingsBindingSource, "id_as_hph_code", true));
            this.chkIdAsBratenexCode.Location = new System.Drawing.Point(134, 267);
            this.chkIdAsBratenexCode.Name = "chkIdAsBratenexCode";
            this.chkIdAsBratenexCode.Properties.Caption = "Use \"Database Id\" as \"BRATENEX Code\"";
            this.chkIdAsBratenexCode.Size = new System.Drawing.Size(278, 20);
            this.chkIdAsBratenexCode.TabIndex = 30;
            // 
            // lkpSupplierID
            // 
            this.lkpSupplierID.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.garrarenSettingsBindingSource, "supplier_name", true));
            this.lkpSupplierID.Location = new System.Drawing.Point(134, 155);
            this.lkpSupplierID.Name = "lkpSupplierID";
            this.lkpSupplierID.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lkpSupplierID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lkpSupplierID.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.lkpSupplierID.Properties.DisplayMember = "Name";
            this.lkpSupplierID.Properties.NullText = "";
            this.lkpSupplierID.Properties.ValueMember = "Name";
            this.lkpSupplierID.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lkpSupplierID_Properties_ButtonClick);
            this.lkpSupplierID.Size = new System.Drawing.Size(261, 20);
            this.lkpSupplierID.TabIndex = 28;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(28, 158);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(59, 14);
            this.labelControl13.TabIndex = 29;
            this.labelControl13.Text = "BRATENEX Code:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(28, 84);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(84, 14);
            this.labelControl7.TabIndex = 25;
            this.labelControl7.Text = "Supplier Group:";
            // 
            // lkpPriceList
            // 
            this.lkpPriceList.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.garrarenSettingsBindingSource, "price_list_name", true));
            this.lkpPriceList.Location = new System.Drawing.Point(134, 118);
            this.lkpPriceList.Name = "lkpPriceList";
            this.lkpPriceList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpPriceList.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.lkpPriceList.Properties.DisplayMember = "Name";
            this.lkpPriceList.Properties.NullText = "";
            this.lkpPriceList.Properties.ValueMember = "Name";
            this.lkpPriceList.Size = new System.Drawing.Size(261, 20);
            this.lkpPriceList.TabIndex = 26;
            // 
            // lkpSupplierGroup
            // 
            this.lkpSupplierGroup.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.garrarenSettingsBindingSource, "supplier_group_name", true));
            this.lkpSupplierGroup.EditValue = "";
            this.lkpSupplierGroup.Location = new System.Drawing.Point(134, 81);
            this.lkpSupplierGroup.Name = "lkpSupplierGroup";
            this.lkpSupplierGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lkpSupplierGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.lkpSupplierGroup.Properties.DisplayMember = "Name";
            this.lkpSupplierGroup.Properties.NullText = "";
            this.lkpSupplierGroup.Properties.ValueMember = "Name";
            this.lkpSupplierGroup.Size = new System.Drawing.Size(261, 20);
            this.lkpSupplierGroup.TabIndex = 24;
            this.lkpSupplierGroup.EditValueChanged += new System.EventHandler(this.lkpSupplierGroup_EditValueChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(28, 121);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(52, 14);
            this.labelControl11.TabIndex = 27;
            this.labelControl11.Text = "Price List:";
            // 
            // garrarenSettingsBindingSource
            // 
            this.garrarenSettingsBindingSource.DataSource = typeof(BraleVel.Models.Settings);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnSave.ImageOptions.SvgImage")));
            this.btnSave.Location = new System.Drawing.Point(1344, 685);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(131, 35);
            this.btnSave.TabIndex = 51;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FabricationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lkpOEM);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lkpUPC);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.chkIdAsBratenexCode);
            this.Controls.Add(this.lkpSupplierID);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.lkpPriceList);
            this.Controls.Add(this.lkpSupplierGroup);
            this.Controls.Add(this.labelControl11);
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FabricationSettings";
            this.Size = new System.Drawing.Size(1492, 733);
            this.Controls.SetChildIndex(this.labelControl11, 0);
            this.Controls.SetChildIndex(this.lkpSupplierGroup, 0);
            this.Controls.SetChildIndex(this.lkpPriceList, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.labelControl13, 0);
            this.Controls.SetChildIndex(this.lkpSupplierID, 0);
            this.Controls.SetChildIndex(this.chkIdAsBratenexCode, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.lkpUPC, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.lkpOEM, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpOEM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpUPC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIdAsBratenexCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSupplierID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpPriceList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpSupplierGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.garrarenSettingsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
 
        }

        #endregion

        private bool IsBindingInitialized;

        /// <summary>
        /// Field initializers run before the base constructor, so AppProvider.MainForm and its view
        /// model must already exist when this module is created.
        /// </summary>
        private BraleVel.ViewModels.MainViewModel MainViewModel = BraleVel.Utils.AppProvider.MainForm.ViewModel;
        private DevExpress.XtraEditors.LookUpEdit lkpOEM;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lkpUPC;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkIdAsBratenexCode;
        private DevExpress.XtraEditors.LookUpEdit lkpSupplierID;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit lkpPriceList;
        private DevExpress.XtraEditors.LookUpEdit lkpSupplierGroup;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.BindingSource garrarenSettingsBindingSource;
        private DevExpress.XtraEditors.SimpleButton btnSave;

        public FabricationSettings() : base(typeof(FabricationSettingsViewModel))
        {
            InitializeComponent();

            lblTitle.Text = "Fabrication Settings";

            // The editors are bound to the settings object itself, so every edit changes
            // CurrentUserInformation.Settings, which btnSave_Click sends.
            garrarenSettingsBindingSource.DataSource = MainViewModel.CurrentUserInformation.Settings;

            lkpSupplierGroup.Properties.DataSource = Autodesk.Fabrication.DB.Database.SupplierGroups.ToList();
            // The three lookups share one list of suppliers, and each stores the supplier's Name
            // as its value.
            lkpOEM.Properties.DataSource = lkpUPC.Properties.DataSource = lkpSupplierID.Properties.DataSource = Autodesk.Fabrication.DB.ProductDatabase.Suppliers.ToList();
        }

        public FabricationSettingsViewModel ViewModel
        {
            get
            {
                return mvvmContext.GetViewModel<FabricationSettingsViewModel>();
            }
        }

        public override void InitViewModel()
        {
            ViewModel.Init();

            if(!IsBindingInitialized)
            {
                InitBindings();
            }
        }

        private void InitBindings()
        {
            mvvmContext.ViewModelType = typeof(FabricationSettingsViewModel);
            IsBindingInitialized = true;
        }

        private void lkpSupplierID_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
            {
                // Clearing through the Delete button stores null, which AllowNullInput permits.
                lkpSupplierID.EditValue = null;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // app_ref is the organization guid, the same value the PUT path is formatted with.
                var garrarenSettings = new BraleVel.Models.GarrarenSettings()
                {
                    app_ref = MainViewModel.LocalSettings.OrganizationGuid,
                    app_name = "ESEvvefen Addin",
                    app_desc = "ESEvvefen Addin Settings",
                    settings = MainViewModel.CurrentUserInformation.Settings
                };

                // A user without stored settings gets a POST. Otherwise a PUT is sent, with a path
                // formatted from the token and the organization guid.
                if(!MainViewModel.CurrentUserInformation.HasSettings)
                {
                    BraleVel.API.ApiClient.PostSettings(BraleVel.API.ApiClient.RootApiPath + string.Format(BraleVel.Database.DatabaseClient.GetConfigValue("PostSettingsApiPath"), MainViewModel.LocalSettings.ApiToken), Newtonsoft.Json.JsonConvert.SerializeObject(garrarenSettings), MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password, null);
                }
                else
                {
                    BraleVel.API.ApiClient.PutSettings(BraleVel.API.ApiClient.RootApiPath + string.Format(BraleVel.Database.DatabaseClient.GetConfigValue("PutSettingsApiPath"), MainViewModel.LocalSettings.ApiToken, MainViewModel.LocalSettings.OrganizationGuid), Newtonsoft.Json.JsonConvert.SerializeObject(garrarenSettings), MainViewModel.LocalSettings.Username, MainViewModel.LocalSettings.Password, null);
                }

                System.Windows.Forms.MessageBox.Show("Successfully saved settings", "Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Failures are shown and swallowed, and the edits already made to the settings
                // object stay in place.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Exception", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void lkpSupplierGroup_EditValueChanged(object sender, EventArgs e)
        {
            // Price lists are replaced only when a group row is selected. An empty or unmatched
            // value leaves the previous list in place.
            if (lkpSupplierGroup.EditValue != null
                && !string.IsNullOrEmpty(lkpSupplierGroup.EditValue.ToString())
                && lkpSupplierGroup.GetSelectedDataRow() != null)
            {
                lkpPriceList.Properties.DataSource = ((Autodesk.Fabrication.DB.SupplierGroup)lkpSupplierGroup.GetSelectedDataRow()).PriceLists.ToList();
            }
        }
    }
}
