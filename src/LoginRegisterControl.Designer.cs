namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    partial class LoginRegisterControl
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbPassword = new TORLATIX.ValvaRia.WinFormsControls.TextBoxValidate();
            this.tbUserName = new TORLATIX.ValvaRia.WinFormsControls.TextBoxValidate();
            this.btnLogin = new System.Windows.Forms.Button();
            this.chboxRememberMe = new System.Windows.Forms.CheckBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbCompanyName = new TORLATIX.ValvaRia.WinFormsControls.TextBoxValidate();
            this.tbCompanyEmail = new TORLATIX.ValvaRia.WinFormsControls.TextBoxValidateEmail();
            this.llblTermsAndConditionsLink = new System.Windows.Forms.LinkLabel();
            this.btnRegister = new System.Windows.Forms.Button();
            this.chboxAccepedTermsAndConditions = new TORLATIX.ValvaRia.WinFormsControls.CheckBoxValidate();
            this.lblCompanyEmail = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbUserNameFP = new TORLATIX.ValvaRia.WinFormsControls.TextBoxValidate();
            this.btnRemind = new System.Windows.Forms.Button();
            this.lblUserNameFP = new System.Windows.Forms.Label();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.tbPassword);
            this.ultraTabPageControl1.Controls.Add(this.tbUserName);
            this.ultraTabPageControl1.Controls.Add(this.btnLogin);
            this.ultraTabPageControl1.Controls.Add(this.chboxRememberMe);
            this.ultraTabPageControl1.Controls.Add(this.lblPassword);
            this.ultraTabPageControl1.Controls.Add(this.lblUserName);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(535, 241);
            // 
            // tbPassword
            // 
            this.tbPassword.DisplayErrorIcon = true;
            this.tbPassword.FormatRX = "";
            this.tbPassword.InvalidFormatErrorMessage = null;
            this.tbPassword.Location = new System.Drawing.Point(121, 95);
            this.tbPassword.MaxLength = 50;
            this.tbPassword.MaxLengthErrorMessage = "";
            this.tbPassword.MinLength = 3;
            this.tbPassword.MinLengthErrorMessage = "";
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(200, 20);
            this.tbPassword.TabIndex = 31;
            this.tbPassword.ValueRequiredErrorMessage = null;
            // 
            // tbUserName
            // 
            this.tbUserName.FormatRX = "";
            this.tbUserName.InvalidFormatErrorMessage = null;
            this.tbUserName.Location = new System.Drawing.Point(121, 57);
            this.tbUserName.MaxLengthErrorMessage = "";
            this.tbUserName.MinLength = null;
            this.tbUserName.MinLengthErrorMessage = "";
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(200, 20);
            this.tbUserName.TabIndex = 30;
            this.tbUserName.ValueRequiredErrorMessage = null;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(320, 169);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(137, 23);
            this.btnLogin.TabIndex = 18;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // chboxRememberMe
            // 
            this.chboxRememberMe.AutoSize = true;
            this.chboxRememberMe.Location = new System.Drawing.Point(121, 141);
            this.chboxRememberMe.Name = "chboxRememberMe";
            this.chboxRememberMe.Size = new System.Drawing.Size(94, 17);
            this.chboxRememberMe.TabIndex = 17;
            this.chboxRememberMe.Text = "Remember me";
            this.chboxRememberMe.UseVisualStyleBackColor = true;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(30, 98);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(85, 13);
            this.lblPassword.TabIndex = 14;
            this.lblPassword.Text = "Password:";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(25, 60);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(90, 13);
            this.lblUserName.TabIndex = 12;
            this.lblUserName.Text = "Login:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.tbCompanyName);
            this.ultraTabPageControl2.Controls.Add(this.tbCompanyEmail);
            this.ultraTabPageControl2.Controls.Add(this.llblTermsAndConditionsLink);
            this.ultraTabPageControl2.Controls.Add(this.btnRegister);
            this.ultraTabPageControl2.Controls.Add(this.chboxAccepedTermsAndConditions);
            this.ultraTabPageControl2.Controls.Add(this.lblCompanyEmail);
            this.ultraTabPageControl2.Controls.Add(this.lblCompanyName);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(535, 241);
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.DisplayErrorIcon = true;
            this.tbCompanyName.FormatRX = "";
            this.tbCompanyName.InvalidFormatErrorMessage = null;
            this.tbCompanyName.Location = new System.Drawing.Point(121, 57);
            this.tbCompanyName.MaxLength = 50;
            this.tbCompanyName.MaxLengthErrorMessage = "";
            this.tbCompanyName.MinLength = 1;
            this.tbCompanyName.MinLengthErrorMessage = "";
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(200, 20);
            this.tbCompanyName.TabIndex = 28;
            this.tbCompanyName.ValueRequiredErrorMessage = null;
            // 
            // tbCompanyEmail
            // 
            this.tbCompanyEmail.DisplayErrorIcon = true;
            this.tbCompanyEmail.InvalidFormatErrorMessage = null;
            this.tbCompanyEmail.Location = new System.Drawing.Point(121, 95);
            this.tbCompanyEmail.MaxLength = 255;
            this.tbCompanyEmail.MaxLengthErrorMessage = "";
            this.tbCompanyEmail.MinLength = null;
            this.tbCompanyEmail.MinLengthErrorMessage = "";
            this.tbCompanyEmail.Name = "tbCompanyEmail";
            this.tbCompanyEmail.Size = new System.Drawing.Size(200, 20);
            this.tbCompanyEmail.TabIndex = 27;
            this.tbCompanyEmail.ValueRequiredErrorMessage = null;
            // 
            // llblTermsAndConditionsLink
            // 
            this.llblTermsAndConditionsLink.AutoSize = true;
            this.llblTermsAndConditionsLink.Location = new System.Drawing.Point(118, 174);
            this.llblTermsAndConditionsLink.Name = "llblTermsAndConditionsLink";
            this.llblTermsAndConditionsLink.Size = new System.Drawing.Size(108, 13);
            this.llblTermsAndConditionsLink.TabIndex = 26;
            this.llblTermsAndConditionsLink.TabStop = true;
            this.llblTermsAndConditionsLink.Text = "view...";
            this.llblTermsAndConditionsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblTermsAndConditionsLink_LinkClicked);
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(320, 169);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(137, 23);
            this.btnRegister.TabIndex = 25;
            this.btnRegister.Text = "Create Account";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // chboxAccepedTermsAndConditions
            // 
            this.chboxAccepedTermsAndConditions.AutoSize = true;
            this.chboxAccepedTermsAndConditions.CheckedRequiredErrorMessage = null;
            this.chboxAccepedTermsAndConditions.DisplayErrorIcon = true;
            this.chboxAccepedTermsAndConditions.Location = new System.Drawing.Point(121, 141);
            this.chboxAccepedTermsAndConditions.Name = "chboxAccepedTermsAndConditions";
            this.chboxAccepedTermsAndConditions.Size = new System.Drawing.Size(210, 17);
            this.chboxAccepedTermsAndConditions.TabIndex = 24;
            this.chboxAccepedTermsAndConditions.Text = "I have read and accepted the terms and conditions.";
            this.chboxAccepedTermsAndConditions.UseVisualStyleBackColor = true;
            // 
            // lblCompanyEmail
            // 
            this.lblCompanyEmail.Location = new System.Drawing.Point(14, 98);
            this.lblCompanyEmail.Name = "lblCompanyEmail";
            this.lblCompanyEmail.Size = new System.Drawing.Size(99, 13);
            this.lblCompanyEmail.TabIndex = 21;
            this.lblCompanyEmail.Text = "Company E-mail:";
            this.lblCompanyEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(14, 60);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(101, 13);
            this.lblCompanyName.TabIndex = 19;
            this.lblCompanyName.Text = "Company Name:";
            this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.tbUserNameFP);
            this.ultraTabPageControl3.Controls.Add(this.btnRemind);
            this.ultraTabPageControl3.Controls.Add(this.lblUserNameFP);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(535, 241);
            // 
            // tbUserNameFP
            // 
            this.tbUserNameFP.FormatRX = "";
            this.tbUserNameFP.InvalidFormatErrorMessage = null;
            this.tbUserNameFP.Location = new System.Drawing.Point(121, 57);
            this.tbUserNameFP.MaxLengthErrorMessage = "";
            this.tbUserNameFP.MinLength = null;
            this.tbUserNameFP.MinLengthErrorMessage = "";
            this.tbUserNameFP.Name = "tbUserNameFP";
            this.tbUserNameFP.Size = new System.Drawing.Size(200, 20);
            this.tbUserNameFP.TabIndex = 29;
            this.tbUserNameFP.ValueRequiredErrorMessage = null;
            // 
            // btnRemind
            // 
            this.btnRemind.Location = new System.Drawing.Point(320, 169);
            this.btnRemind.Name = "btnRemind";
            this.btnRemind.Size = new System.Drawing.Size(137, 23);
            this.btnRemind.TabIndex = 20;
            this.btnRemind.Text = "Send Password";
            this.btnRemind.UseVisualStyleBackColor = true;
            this.btnRemind.Click += new System.EventHandler(this.btnRemind_Click);
            // 
            // lblUserNameFP
            // 
            this.lblUserNameFP.Location = new System.Drawing.Point(12, 58);
            this.lblUserNameFP.Name = "lblUserNameFP";
            this.lblUserNameFP.Size = new System.Drawing.Size(103, 16);
            this.lblUserNameFP.TabIndex = 17;
            this.lblUserNameFP.Text = "Login:";
            this.lblUserNameFP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.ultraTabPageControl1);
            this.tabControl.Controls.Add(this.ultraTabPageControl2);
            this.tabControl.Controls.Add(this.ultraTabPageControl3);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(537, 264);
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.tabControl.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Login";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Account Registration";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Remind Password";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(535, 241);
            // 
            // LoginRegisterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "LoginRegisterControl";
            this.Size = new System.Drawing.Size(537, 264);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.CheckBox chboxRememberMe;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.Label lblUserNameFP;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnRemind;
        private System.Windows.Forms.LinkLabel llblTermsAndConditionsLink;
        private System.Windows.Forms.Button btnRegister;
        private TORLATIX.ValvaRia.WinFormsControls.CheckBoxValidate chboxAccepedTermsAndConditions;
        private System.Windows.Forms.Label lblCompanyEmail;
        private System.Windows.Forms.Label lblCompanyName;
        private TORLATIX.ValvaRia.WinFormsControls.TextBoxValidateEmail tbCompanyEmail;
        private TORLATIX.ValvaRia.WinFormsControls.TextBoxValidate tbCompanyName;
        private TORLATIX.ValvaRia.WinFormsControls.TextBoxValidate tbPassword;
        private TORLATIX.ValvaRia.WinFormsControls.TextBoxValidate tbUserName;
        private TORLATIX.ValvaRia.WinFormsControls.TextBoxValidate tbUserNameFP;
    }
}
