/*
 * Shows the signed-in user's profile as caption and value labels in a two-column table. The
 * constructor builds one row per field; LoadData fetches the profile from WebUserApiService inside
 * LongAction and fills the value labels. When a service call fails, the handler set in the
 * constructor calls LoadingBoxGateway.Close(false) and shows the error's message in a
 * VXMessageBox.
 */
using System.Windows.Forms;
using TORLATIX.Core;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    /// <summary>The User Profile tab: the signed-in user's profile as the cloud service holds it.</summary>
    public class WebSettingsUserControl : UserControl
    {
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.WebSettingsUserControl";

        private readonly WebUserApiService m_service = new WebUserApiService();
        /// <summary>
        /// Two columns because AddRow adds the caption and then its value, so each caption and
        /// value share one row.
        /// </summary>
        private readonly TableLayoutPanel tlpProfile = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(10) };
        private readonly Label lblFirstName, lblLastName, lblEmail, lblCompany, lblRoles;

        public WebSettingsUserControl()
        {
            lblFirstName = AddRow("FirstName", "First name");
            lblLastName = AddRow("LastName", "Last name");
            lblEmail = AddRow("Email", "Email");
            lblCompany = AddRow("Company", "Company");
            lblRoles = AddRow("Roles", "Roles");
            Controls.Add(tlpProfile);
            // Attached once for the control's life, so it handles the failure of every m_service
            // call, LoadData's included.
            m_service.OperationFailed += (sender, e) =>
            {
                LoadingBoxGateway.Close(false);
                VXMessageBox.Show(this, e.Message);
            };
        }

        public void LoadData()
        {
            this.LongAction(() =>
            {
                var profile = m_service.GetCurrentUser();
                // A null profile leaves the value labels as they were, which is empty before the
                // first successful load.
                if (profile == null) return;
                lblFirstName.Text = profile.FirstName;
                lblLastName.Text = profile.LastName;
                lblEmail.Text = profile.Email;
                lblCompany.Text = profile.CompanyName;
                // Roles are comma-joined: roles Admin and Operator show as "Admin, Operator".
                lblRoles.Text = string.Join(", ", profile.Roles);
            });
        }

        /// <summary>Adds a caption and the label that shows the value; the label is named lbl + key.</summary>
        private Label AddRow(string key, string caption)
        {
            tlpProfile.Controls.Add(new Label { Text = Translation.Txt(CLASS_NAME, key + "_Label", caption), AutoSize = true });
            // Name is lbl plus the key, e.g. lblFirstName for "FirstName", matching the field each
            // call fills.
            var value = new Label { Name = "lbl" + key, AutoSize = true };
            tlpProfile.Controls.Add(value);
            return value;
        }
    }
}
