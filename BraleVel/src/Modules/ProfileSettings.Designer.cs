namespace BraleVel.Modules
{
    partial class ProfileSettings
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileSettings));
            btnSyncCatalog = new DevExpress.XtraEditors.SimpleButton();
            btnSyncProfile = new DevExpress.XtraEditors.SimpleButton();
            btnCloneProfile = new DevExpress.XtraEditors.SimpleButton();
            btnSyncPriceLists = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)mvvmContext).BeginInit();
            SuspendLayout();
            // 
            // mvvmContext
            // 
            mvvmContext.ViewModelType = typeof(ViewModels.ProfileSettingsViewModel);
            // 
            // btnSyncCatalog
            // 
            btnSyncCatalog.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnSyncCatalog.ImageOptions.ImageToTextIndent = 20;
            btnSyncCatalog.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSyncCatalog.ImageOptions.SvgImage");
            btnSyncCatalog.Location = new System.Drawing.Point(50, 84);
            btnSyncCatalog.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            btnSyncCatalog.Name = "btnSyncCatalog";
            btnSyncCatalog.Size = new System.Drawing.Size(210, 111);
            btnSyncCatalog.TabIndex = 2;
            btnSyncCatalog.Text = "Synchronize Catalog";
            // 
            // btnSyncProfile
            // 
            btnSyncProfile.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnSyncProfile.ImageOptions.ImageToTextIndent = 20;
            btnSyncProfile.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSyncProfile.ImageOptions.SvgImage");
            btnSyncProfile.Location = new System.Drawing.Point(50, 220);
            btnSyncProfile.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            btnSyncProfile.Name = "btnSyncProfile";
            btnSyncProfile.Size = new System.Drawing.Size(210, 111);
            btnSyncProfile.TabIndex = 3;
            btnSyncProfile.Text = "Synchronize Profile Items";
            // 
            // btnCloneProfile
            // 
            btnCloneProfile.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnCloneProfile.ImageOptions.ImageToTextIndent = 20;
            btnCloneProfile.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnCloneProfile.ImageOptions.SvgImage");
            btnCloneProfile.Location = new System.Drawing.Point(50, 355);
            btnCloneProfile.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            btnCloneProfile.Name = "btnCloneProfile";
            btnCloneProfile.Size = new System.Drawing.Size(210, 111);
            btnCloneProfile.TabIndex = 4;
            btnCloneProfile.Text = "Clone Profile";
            // 
            // btnSyncPriceLists
            // 
            btnSyncPriceLists.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnSyncPriceLists.ImageOptions.ImageToTextIndent = 20;
            btnSyncPriceLists.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnSyncPriceLists.ImageOptions.SvgImage");
            btnSyncPriceLists.Location = new System.Drawing.Point(50, 491);
            btnSyncPriceLists.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            btnSyncPriceLists.Name = "btnSyncPriceLists";
            btnSyncPriceLists.Size = new System.Drawing.Size(210, 111);
            btnSyncPriceLists.TabIndex = 5;
            btnSyncPriceLists.Text = "Synchronize Price Lists";
            // 
            // ProfileSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnSyncPriceLists);
            Controls.Add(btnCloneProfile);
            Controls.Add(btnSyncProfile);
            Controls.Add(btnSyncCatalog);
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "ProfileSettings";
            Size = new System.Drawing.Size(1492, 733);
            Controls.SetChildIndex(btnSyncCatalog, 0);
            Controls.SetChildIndex(btnSyncProfile, 0);
            Controls.SetChildIndex(btnCloneProfile, 0);
            Controls.SetChildIndex(btnSyncPriceLists, 0);
            ((System.ComponentModel.ISupportInitialize)mvvmContext).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private ViewModels.MainViewModel MainViewModel = Utils.AppProvider.MainForm.ViewModel;
        private DevExpress.XtraEditors.SimpleButton btnSyncCatalog;
        private DevExpress.XtraEditors.SimpleButton btnSyncProfile;
        private DevExpress.XtraEditors.SimpleButton btnCloneProfile;
        private DevExpress.XtraEditors.SimpleButton btnSyncPriceLists;
    }
}
