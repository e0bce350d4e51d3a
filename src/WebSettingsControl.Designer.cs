namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    partial class WebSettingsControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.utpcUserProfile = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utpcUserSetting = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utpcCompanyProfile = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utpcManagement = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utpcAccount = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utcWebSettings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.upTop = new Infragistics.Win.Misc.UltraPanel();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnLogOut = new Infragistics.Win.Misc.UltraButton();
            this.lblLoggedAs = new Infragistics.Win.Misc.UltraLabel();
            this.upMessages = new Infragistics.Win.Misc.UltraPanel();
            this.lInvalidLicense = new System.Windows.Forms.Label();
            this.utpcBackup = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cWebSettingsCompany = new WebSettingsCompanyControl();
            this.webManagementControl1 = new WebManagementControl();
            this.cWebSettingsUser = new WebSettingsUserControl();
            this.webAccountControl = new WebAccountControl();
            this.cWebUserSettings = new WebUserSettingsControl();
            this.webSettingsBackup1 = new WebSettingsBackup();
            this.utpcUserProfile.SuspendLayout();
            this.utpcUserSetting.SuspendLayout();
            this.utpcCompanyProfile.SuspendLayout();
            this.utpcManagement.SuspendLayout();
            this.utpcAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcWebSettings)).BeginInit();
            this.utcWebSettings.SuspendLayout();
            this.upTop.ClientArea.SuspendLayout();
            this.upTop.SuspendLayout();
            this.upMessages.ClientArea.SuspendLayout();
            this.upMessages.SuspendLayout();
            this.utpcBackup.SuspendLayout();
            this.SuspendLayout();
            // 
            // utpcUserProfile
            // 
            this.utpcUserProfile.Controls.Add(this.cWebSettingsUser);
            this.utpcUserProfile.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcUserProfile.Name = "utpcUserProfile";
            this.utpcUserProfile.Size = new System.Drawing.Size(631, 565);
            // 
            // utpcUserSetting
            // 
            this.utpcUserSetting.Controls.Add(this.cWebUserSettings);
            this.utpcUserSetting.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcUserSetting.Name = "utpcUserSetting";
            this.utpcUserSetting.Size = new System.Drawing.Size(631, 565);
            // 
            // utpcCompanyProfile
            // 
            this.utpcCompanyProfile.Controls.Add(this.cWebSettingsCompany);
            this.utpcCompanyProfile.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcCompanyProfile.Name = "utpcCompanyProfile";
            this.utpcCompanyProfile.Size = new System.Drawing.Size(631, 565);
            // 
            // utpcManagement
            // 
            this.utpcManagement.Controls.Add(this.webManagementControl1);
            this.utpcManagement.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcManagement.Name = "utpcManagement";
            this.utpcManagement.Size = new System.Drawing.Size(631, 565);
            // 
            // utpcAccount
            // 
            this.utpcAccount.Controls.Add(this.webAccountControl);
            this.utpcAccount.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcAccount.Name = "utpcAccount";
            this.utpcAccount.Size = new System.Drawing.Size(631, 565);
            // 
            // utcWebSettings
            // 
            this.utcWebSettings.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcWebSettings.Controls.Add(this.utpcCompanyProfile);
            this.utcWebSettings.Controls.Add(this.utpcManagement);
            this.utcWebSettings.Controls.Add(this.utpcUserProfile);
            this.utcWebSettings.Controls.Add(this.utpcAccount);
            this.utcWebSettings.Controls.Add(this.utpcUserSetting);
            this.utcWebSettings.Controls.Add(this.utpcBackup);
            this.utcWebSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcWebSettings.Location = new System.Drawing.Point(0, 59);
            this.utcWebSettings.Name = "utcWebSettings";
            this.utcWebSettings.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcWebSettings.Size = new System.Drawing.Size(635, 591);
            this.utcWebSettings.TabIndex = 0;
            ultraTab1.TabPage = this.utpcUserProfile;
            ultraTab1.Text = "User Profile";
            ultraTab2.TabPage = this.utpcUserSetting;
            ultraTab2.Text = "User settings";
            ultraTab3.TabPage = this.utpcCompanyProfile;
            ultraTab3.Text = "Company Profile";
            ultraTab4.TabPage = this.utpcManagement;
            ultraTab4.Text = "Management";
            ultraTab5.TabPage = this.utpcAccount;
            ultraTab5.Text = "Account";
            ultraTab6.TabPage = this.utpcBackup;
            ultraTab6.Text = "_Backup";
            this.utcWebSettings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.utcWebSettings.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.utcWebSettings_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(631, 565);
            // 
            // upTop
            // 
            this.upTop.ClientArea.Controls.Add(this.btnRefresh);
            this.upTop.ClientArea.Controls.Add(this.btnLogOut);
            this.upTop.ClientArea.Controls.Add(this.lblLoggedAs);
            this.upTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.upTop.Location = new System.Drawing.Point(0, 0);
            this.upTop.Name = "upTop";
            this.upTop.Size = new System.Drawing.Size(635, 28);
            this.upTop.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(15, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnLogOut
            // 
            this.btnLogOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogOut.Location = new System.Drawing.Point(546, 3);
            this.btnLogOut.Name = "btnLogOut";
            this.btnLogOut.Size = new System.Drawing.Size(75, 23);
            this.btnLogOut.TabIndex = 1;
            this.btnLogOut.Text = "Log out";
            this.btnLogOut.Click += new System.EventHandler(this.btnLogOut_Click);
            // 
            // lblLoggedAs
            // 
            this.lblLoggedAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.TextHAlignAsString = "Right";
            this.lblLoggedAs.Appearance = appearance1;
            this.lblLoggedAs.Location = new System.Drawing.Point(231, 5);
            this.lblLoggedAs.Name = "lblLoggedAs";
            this.lblLoggedAs.Size = new System.Drawing.Size(309, 17);
            this.lblLoggedAs.TabIndex = 0;
            this.lblLoggedAs.Text = "Logged As";
            // 
            // upMessages
            // 
            this.upMessages.ClientArea.Controls.Add(this.lInvalidLicense);
            this.upMessages.Dock = System.Windows.Forms.DockStyle.Top;
            this.upMessages.Location = new System.Drawing.Point(0, 28);
            this.upMessages.Name = "upMessages";
            this.upMessages.Size = new System.Drawing.Size(635, 31);
            this.upMessages.TabIndex = 2;
            // 
            // lInvalidLicense
            // 
            this.lInvalidLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lInvalidLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lInvalidLicense.ForeColor = System.Drawing.Color.Red;
            this.lInvalidLicense.Location = new System.Drawing.Point(0, 0);
            this.lInvalidLicense.Name = "lInvalidLicense";
            this.lInvalidLicense.Size = new System.Drawing.Size(635, 31);
            this.lInvalidLicense.TabIndex = 0;
            this.lInvalidLicense.Text = "label1";
            this.lInvalidLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // utpcBackup
            // 
            this.utpcBackup.Controls.Add(this.webSettingsBackup1);
            this.utpcBackup.Location = new System.Drawing.Point(1, 23);
            this.utpcBackup.Name = "utpcBackup";
            this.utpcBackup.Size = new System.Drawing.Size(631, 565);
            // 
            // cWebSettingsCompany
            // 
            this.cWebSettingsCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cWebSettingsCompany.Location = new System.Drawing.Point(0, 0);
            this.cWebSettingsCompany.Name = "cWebSettingsCompany";
            this.cWebSettingsCompany.Size = new System.Drawing.Size(631, 565);
            this.cWebSettingsCompany.TabIndex = 0;
            // 
            // webManagementControl1
            // 
            this.webManagementControl1.AdvancedList_SelectedIndexChanged = null;
            this.webManagementControl1.AutoScroll = true;
            this.webManagementControl1.AutoSize = true;
            this.webManagementControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webManagementControl1.Location = new System.Drawing.Point(0, 0);
            this.webManagementControl1.Margin = new System.Windows.Forms.Padding(0);
            this.webManagementControl1.Name = "webManagementControl1";
            this.webManagementControl1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.webManagementControl1.Size = new System.Drawing.Size(631, 565);
            this.webManagementControl1.TabIndex = 0;
            // 
            // cWebSettingsUser
            // 
            this.cWebSettingsUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cWebSettingsUser.Location = new System.Drawing.Point(0, 0);
            this.cWebSettingsUser.Name = "cWebSettingsUser";
            this.cWebSettingsUser.Size = new System.Drawing.Size(631, 565);
            this.cWebSettingsUser.TabIndex = 0;
            // 
            // webAccountControl
            // 
            this.webAccountControl.AutoSize = true;
            this.webAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webAccountControl.Location = new System.Drawing.Point(0, 0);
            this.webAccountControl.Name = "webAccountControl";
            this.webAccountControl.Padding = new System.Windows.Forms.Padding(10);
            this.webAccountControl.Size = new System.Drawing.Size(631, 565);
            this.webAccountControl.TabIndex = 0;
            // 
            // cWebUserSettings
            // 
            this.cWebUserSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cWebUserSettings.Location = new System.Drawing.Point(0, 0);
            this.cWebUserSettings.Name = "cWebUserSettings";
            this.cWebUserSettings.Size = new System.Drawing.Size(631, 565);
            this.cWebUserSettings.TabIndex = 0;
            // 
            // webSettingsBackup1
            // 
            this.webSettingsBackup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webSettingsBackup1.Location = new System.Drawing.Point(0, 0);
            this.webSettingsBackup1.Name = "webSettingsBackup1";
            this.webSettingsBackup1.Size = new System.Drawing.Size(631, 565);
            this.webSettingsBackup1.TabIndex = 0;
            // 
            // WebSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utcWebSettings);
            this.Controls.Add(this.upMessages);
            this.Controls.Add(this.upTop);
            this.Name = "WebSettingsControl";
            this.Size = new System.Drawing.Size(635, 650);
            this.utpcUserProfile.ResumeLayout(false);
            this.utpcUserSetting.ResumeLayout(false);
            this.utpcCompanyProfile.ResumeLayout(false);
            this.utpcManagement.ResumeLayout(false);
            this.utpcManagement.PerformLayout();
            this.utpcAccount.ResumeLayout(false);
            this.utpcAccount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcWebSettings)).EndInit();
            this.utcWebSettings.ResumeLayout(false);
            this.upTop.ClientArea.ResumeLayout(false);
            this.upTop.ResumeLayout(false);
            this.upMessages.ClientArea.ResumeLayout(false);
            this.upMessages.ResumeLayout(false);
            this.utpcBackup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcWebSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcCompanyProfile;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcManagement;
        private Infragistics.Win.Misc.UltraPanel upTop;
        private Infragistics.Win.Misc.UltraButton btnLogOut;
        private Infragistics.Win.Misc.UltraLabel lblLoggedAs;
        private WebManagementControl webManagementControl1;
        private WebSettingsCompanyControl cWebSettingsCompany;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcUserProfile;
        private WebSettingsUserControl cWebSettingsUser;
        private System.Windows.Forms.Button btnRefresh;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcAccount;
        private WebAccountControl webAccountControl;
        private Infragistics.Win.Misc.UltraPanel upMessages;
        private System.Windows.Forms.Label lInvalidLicense;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcUserSetting;
        private WebUserSettingsControl cWebUserSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcBackup;
        private WebSettingsBackup webSettingsBackup1;
    }
}
