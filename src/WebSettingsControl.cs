/*
 * Hosts a tabbed settings panel for the signed-in web account, where each tab holds a child
 * control whose data is loaded only when that tab becomes active, when this control becomes
 * visible, or when Refresh is clicked. Before each load, the user name label, the license banner
 * and tab visibility are recomputed from the shared WebConnector instance, so a tab hidden by the
 * current license or roles is not loaded. Logout runs the account service inside a long action and
 * raises LoggedOut only when the service reports success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration.Extensions;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using Infragistics.Win.UltraWinTabControl;
using Web.CommonModels.Const;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public partial class WebSettingsControl : BaseControl
    {
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.WebSettingsControl";
        /// <summary>
        /// Banner text per license status; Actual maps to an empty string because the banner is
        /// hidden in that case. Being a static initializer, the translations are resolved once per
        /// process, not on each UpdateTranslations call.
        /// </summary>
        private static readonly IDictionary<CompanyLicenseStatus, string> m_licenseStatusMessages = new Dictionary<CompanyLicenseStatus, string>()
        {
            { CompanyLicenseStatus.NoLicense, Translation.Txt(CLASS_NAME, "MessageLicenseNotExisting",
                    "There is no valid license. Please contact the company administrator.")},
            { CompanyLicenseStatus.Disabled, Translation.Txt(CLASS_NAME, "MessageLicenseDisabled",
                    "The license is disabled.  Please contact the company administrator.")},
            { CompanyLicenseStatus.Expired, Translation.Txt(CLASS_NAME, "MessageLicenseExpired",
                    "The license is expired.  Please contact the company administrator.")},
            { CompanyLicenseStatus.Actual, "" },
        };

        private readonly WebAccountApiService m_accountService;
        /// <summary>
        /// Filled by SetupTabs and keyed by the tab object itself, so a tab with no entry simply
        /// loads nothing when activated.
        /// </summary>
        private readonly IDictionary<UltraTab, Action> m_tabActivationActions = new Dictionary<UltraTab, Action>();

        /// <summary>
        /// Makes a second Dispose call return at once instead of detaching handlers and disposing
        /// components again.
        /// </summary>
        private bool m_isDisposed;

        public event EventHandler LoggedOut;

        public WebSettingsControl()
        {
            // UpdateTranslations and SetupTabs both read tabs created here, so they must come
            // after this call.
            InitializeComponent();

            UpdateTranslations();
            SetupTabs();

            // In the designer the account service is left null, so logout only works at run time.
            if (DesignMode ||
                LicenseManager.UsageMode == LicenseUsageMode.Designtime ||
                System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv")
            {
                return;
            }

            m_accountService = new WebAccountApiService();
        }

        private void SetupTabs()
        {
            // Dictionary.Add throws on a duplicate tab, so this setup must run exactly once per
            // instance.
            m_tabActivationActions.Add(utpcCompanyProfile.Tab,
                () => cWebSettingsCompany.LoadData());
            m_tabActivationActions.Add(utpcUserProfile.Tab,
                () => cWebSettingsUser.LoadData());
            m_tabActivationActions.Add(utpcManagement.Tab,
                () => webManagementControl1.LoadContent());
            m_tabActivationActions.Add(utpcAccount.Tab,
                () => webAccountControl.LoadData());
            m_tabActivationActions.Add(utpcUserSetting.Tab,
                () => cWebUserSettings.LoadData());
            m_tabActivationActions.Add(utpcBackup.Tab,
                () => webSettingsBackup1.LoadContent());
        }

        public void UpdateSettingsForLoggedUser()
        {
            var activeConnector = WebConnector.Instance;
            // A missing status is treated as NoLicense, which shows the no-license banner and
            // hides every role-gated tab.
            var licenseStatus = activeConnector.LicenseStatus ?? CompanyLicenseStatus.NoLicense;
            var roles = activeConnector.Roles;

            UpdateLoggedUserInfo(activeConnector.LastUsedLogin);
            UpdateLicenseStatusMessage(licenseStatus);
            UpdateTabsVisibility(licenseStatus, roles);
        }

        private void UpdateLoggedUserInfo(string userName)
        {
            lblLoggedAs.Text = Translation.Txt(CLASS_NAME, "LoggedAsLabel", "Logged as {0}", userName);
        }

        private void UpdateTabsVisibility(CompanyLicenseStatus licenseStatus, IReadOnlyList<string> roles)
        {
            // Expired counts as licensed but not active. For example, an Expired license with
            // COMPANY_ADMINISTRATOR leaves Account and User settings visible while User Profile,
            // Company Profile and Management are hidden. The Backup tab is not touched here.
            var licenseActive = licenseStatus == CompanyLicenseStatus.Actual;
            var licensed = licenseStatus == CompanyLicenseStatus.Actual ||
                           licenseStatus == CompanyLicenseStatus.Expired;

            utpcUserProfile.Tab.Visible = licenseActive && roles.ContainsAny("SYSTEM_ADMINISTRATOR", "COMPANY_ADMINISTRATOR", "COMPANY_OPERATOR",
                "COMPANY_OPERATOR_ALL_PROJECTS", "END_USER", "END_USER_DOWNLOAD", "FULL_USER");
            utpcCompanyProfile.Tab.Visible = licenseActive && roles.ContainsAny("SYSTEM_ADMINISTRATOR", "COMPANY_ADMINISTRATOR");
            utpcManagement.Tab.Visible = licenseActive && roles.ContainsAny("SYSTEM_ADMINISTRATOR", "COMPANY_ADMINISTRATOR");
            utpcAccount.Tab.Visible = licensed && roles.ContainsAny("SYSTEM_ADMINISTRATOR", "COMPANY_ADMINISTRATOR");
            utpcUserSetting.Tab.Visible = licensed && roles.ContainsAny("SYSTEM_ADMINISTRATOR", "COMPANY_ADMINISTRATOR", "COMPANY_OPERATOR", "COMPANY_OPERATOR_ALL_PROJECTS", "VX_OPERATOR");
        }

        private void UpdateLicenseStatusMessage(CompanyLicenseStatus licenseStatus)
        {
            // A status absent from the map gets empty text, but the banner still shows, because
            // only Actual hides it.
            if (!m_licenseStatusMessages.TryGetValue(licenseStatus, out var message))
            {
                message = "";
            }

            upMessages.Visible = licenseStatus != CompanyLicenseStatus.Actual;
            lInvalidLicense.Text = message;
        }

        public void UpdateTranslations()
        {
            // Indices follow the AddRange order in InitializeComponent (0 User Profile through 5
            // Backup), so reordering tabs there means updating these positions.
            utcWebSettings.Tabs[0].Text = Translation.Txt(CLASS_NAME, "TabUserProfile", "User Profile");
            utcWebSettings.Tabs[1].Text = Translation.Txt(CLASS_NAME, "TabUserSettings", "User Settings");
            utcWebSettings.Tabs[2].Text = Translation.Txt(CLASS_NAME, "TabCompanyProfile", "Company Profile");
            utcWebSettings.Tabs[3].Text = Translation.Txt(CLASS_NAME, "TabManagement", "Management");
            utcWebSettings.Tabs[4].Text = Translation.Txt(CLASS_NAME, "TabAccount", "Account");
            utcWebSettings.Tabs[5].Text = Translation.Txt(CLASS_NAME, "TabBackup", "Backup");
            btnLogOut.Text = Translation.Txt(CLASS_NAME, "ButtonTextLogOut", "Log out");
            btnRefresh.Text = Translation.Txt(CLASS_NAME, "ButtonTextRefresh", "Refresh");
        }

        private void btnLogOut_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only while an upload or download is running; any answer other
            // than OK keeps the user logged in.
            if (UploadManager.Instance.UploadProcessInProgress ||
                DownloadManager.Instance.DownloadProcessInProgress)
            {
                var message = Translation.Txt(CLASS_NAME, "UploadDownloadInProgressConfirmLogout",
                    "Upload and/or download projects processes are in progress. \nIf you logout now processes will be terminated.\n" +
                    "Do you want to proceed?");
                var caption = Translation.Txt(CLASS_NAME, "ConfirmLogoutTitle", "Logout");
                if (VXMessageBox.Show(message, caption, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
            }

            this.LongAction(() =>
            {
                // LoggedOut is raised with null event args and only when LogOut returns true.
                if (m_accountService.LogOut())
                {
                    LoggedOut?.Invoke(this, null);
                }
            }, Translation.Txt(CLASS_NAME, "UploadDownloadLoggingOut", "Logging out"));
        }

        private void utcWebSettings_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            LoadDataForActiveTab(e.Tab);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Hiding the control does nothing; only becoming visible triggers a reload of the
            // active tab.
            if (!Visible)
            {
                return;
            }

            LoadDataForActiveTab(utcWebSettings.ActiveTab);
        }

        private void LoadDataForActiveTab(UltraTab tab)
        {
            if (DesignMode || tab == null)
            {
                return;
            }

            // Runs before the visibility check, so the label, banner and tab visibility are
            // refreshed even when the active tab is hidden or has no load action.
            UpdateSettingsForLoggedUser();

            // A tab just hidden by UpdateSettingsForLoggedUser can still be the active one;
            // skipping it avoids loading data the license or roles do not allow.
            if (!tab.Visible)
            {
                return;
            }

            if (!m_tabActivationActions.TryGetValue(tab, out var action))
            {
                return;
            }

            action();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadDataForActiveTab(utcWebSettings.ActiveTab);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (m_isDisposed)
            {
                return;
            }
            // The flag is set before cleanup, so a nested or repeated call cannot run the cleanup
            // twice.
            m_isDisposed = true;

            if (disposing)
            {
                // Detaching the handlers keeps events raised during disposal from reaching
                // LoadDataForActiveTab or the logout handler.
                utcWebSettings.ActiveTabChanged -= utcWebSettings_ActiveTabChanged;
                btnRefresh.Click -= btnRefresh_Click;
                btnLogOut.Click -= btnLogOut_Click;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        public void SetActiveTab(int i)
        {
            // The index uses the same positional order as UpdateTranslations.
            this.utcWebSettings.SelectedTab = this.utcWebSettings.Tabs[i];
        }
    }
}
