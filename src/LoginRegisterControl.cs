/*
 * A user control with three tabs (sign in, company account registration and password reminder)
 * that checks each tab's inputs locally and then calls one shared WebAccountService inside
 * LongAction. The service is created once in the constructor, and failures it reports through its
 * OperationFailed event go to one handler that closes the loading box and shows the translated
 * message. Because of this, each click handler only reacts to a true result. A successful login
 * raises LoggedIn; registration and reminder show a confirmation box. UpdateTranslations
 * overwrites the designer's texts and, being public, can be called again to refresh them.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using TORLATIX.Core;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.Core.UI;
using TORLATIX.ValvaRia.WebIntegration.Model;
using Infragistics.Win.UltraMessageBox;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public partial class LoginRegisterControl : BaseControl
    {
        /// <summary>
        /// Translation scope for most texts here. The terms-and-conditions box looks up its keys
        /// under the control's Name instead, so those keys live in a different scope.
        /// </summary>
        private const string ClientName = "TORLATIX.ValvaRia.WebIntegration.UI.LoginRegisterControl";

        private readonly WebAccountService m_accountService;

        public event EventHandler LoggedIn;

        public LoginRegisterControl()
        {
            InitializeComponent();
            this.m_accountService = new WebAccountService();
            // Subscribed in the constructor so that any failure the service reports while a click
            // handler is running already reaches the loading-box close and the message.
            this.m_accountService.OperationFailed += this.ServiceOprerationFailed;
            this.UpdateTranslations();
        }

        private void ServiceOprerationFailed(object sender, ResponseFailedEventArgs e)
        {
            TORLATIX.ValvaRia.SplashScreen.LoadingBoxGateway.Close(false);
            MessageBox.Show(this, e.TranslatedErrorMessage);
        }

        public void UpdateTranslations()
        {
            this.lblCompanyEmail.Text = Translation.Txt(ClientName, "lblCompanyEmail.Text", "Company E-mail:");
            this.lblCompanyName.Text = Translation.Txt(ClientName, "lblCompanyName.Text", "Company Name:");
            this.lblPassword.Text = Translation.Txt(ClientName, "lblPassword.Text", "Password:");
            this.lblUserName.Text = Translation.Txt(ClientName, "lblUserName.Text", "Login:");
            // Reuses the login tab's key, so the reminder tab's label always shows the same
            // translation as the login label.
            this.lblUserNameFP.Text = Translation.Txt(ClientName, "lblUserName.Text", "Login:");
            this.llblTermsAndConditionsLink.Text = Translation.Txt(ClientName, "llblTermsAndConditionsLink.Text", "view...");
            this.chboxAccepedTermsAndConditions.Text = Translation.Txt(ClientName, "chboxAccepedTermsAndConditions.Text", "I have read and accepted the terms and conditions.");
            this.chboxRememberMe.Text = Translation.Txt(ClientName, "chboxRememberMe.Text", "Remember me");
            this.btnLogin.Text = Translation.Txt(ClientName, "btnLogin.Text", "Login");
            this.btnRegister.Text = Translation.Txt(ClientName, "btnRegister.Text", "Create Account");
            this.btnRemind.Text = Translation.Txt(ClientName, "btnRemind.Text", "Send Password");
            // Tabs are addressed by position, matching the order they are added in
            // InitializeComponent: 0 login, 1 registration, 2 reminder. Reordering the tabs would
            // put these texts on the wrong tabs.
            this.tabControl.Tabs[0].Text = Translation.Txt(ClientName, "tabControlTabPages.Text clLogin", "Login");
            this.tabControl.Tabs[1].Text = Translation.Txt(ClientName, "tabControlTabPages.Text clRegister", "Account Registration");
            this.tabControl.Tabs[2].Text = Translation.Txt(ClientName, "tabControlTabPages.Text clRemindPassword", "Remind Password");
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Combining with &= rather than && runs every check even after one fails. With an
            // empty name and an unchecked box, both controls get to report their own error on the
            // same click.
            bool valid = true;
            valid &= this.tbCompanyName.IsValid(true);
            valid &= this.tbCompanyEmail.IsValid(true);
            valid &= this.chboxAccepedTermsAndConditions.IsValid();
            if (!valid)
                return;

            this.LongAction(() =>
            {
                // The accepted flag is always true here, because the checkbox validation above
                // must pass before this runs.
                if (this.m_accountService.CreateCompanyAccount(this.tbCompanyName.Text, this.tbCompanyEmail.Text, this.chboxAccepedTermsAndConditions.Checked))
                {
                    UltraMessageBoxInfo info = new UltraMessageBoxInfo();
                    info.Caption = Translation.Txt(ClientName, "Status", "Response status");
                    info.Buttons = MessageBoxButtons.OK;
                    info.Text = Translation.Txt(ClientName, "DoneText", "Request for account registrations sent successfully. You will receive an e-mail within 48 hours with your login and password. If haven't receiver any e-mail, don't hesitate to contact our support team.");
                    Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(info);
                }
            });
        }

        private void llblTermsAndConditionsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            UltraMessageBoxInfo info = new UltraMessageBoxInfo();
            info.Caption = Translation.Txt(this.Name, "info.Caption", "Terms and Conditions");
            info.Buttons = MessageBoxButtons.OK;
            info.Text = Translation.Txt(this.Name, "info.Text", "...");
            info.MinimumWidth = 600;
            UltraMessageBoxManager.Show(info);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Same non-short-circuiting pattern as registration, so the user name and password are
            // both checked on every click.
            bool valid = true;
            valid &= this.tbUserName.IsValid(true);
            valid &= this.tbPassword.IsValid(true);
            if (!valid)
                return;

            this.LongAction(() =>
            {
                if (this.m_accountService.Login(this.tbUserName.Text, this.tbPassword.Text, this.chboxRememberMe.Checked))
                {
                    // The password is cleared only when something subscribes to LoggedIn. With no
                    // subscriber, a successful login leaves the password in the box. The event is
                    // raised with null arguments.
                    if (this.LoggedIn != null)
                    {
                        this.LoggedIn(this, null);
                        this.tbPassword.Text = string.Empty;
                    }
                }
            });
        }

        /// <summary>
        /// Write-only; it prefills the login field and leaves the password and the remember-me box
        /// untouched.
        /// </summary>
        public string LastLoggedUser { set { this.tbUserName.Text = value; } }

        private void btnRemind_Click(object sender, EventArgs e)
        {
            // Only one field is checked here, so no flag accumulation is needed.
            if (!this.tbUserNameFP.IsValid(true))
                return;

            this.LongAction(() =>
            {
                if (this.m_accountService.ForgotPassword(this.tbUserNameFP.Text))
                {
                    UltraMessageBoxInfo info = new UltraMessageBoxInfo();
                    info.Caption = Translation.Txt(ClientName, "Status", "Response status");
                    info.Buttons = MessageBoxButtons.OK;
                    info.Text = Translation.Txt(ClientName, "RemindDoneText", "An e-mail with your password has been sent to your registered e-mail.");
                    Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(info);
                }
            });
        }

    }
}
