/*
 * Dialog that collects a new user's names, email, role, auto-unassign period in days and
 * two-factor requirement, then sends an invitation through WebUserApiService. The role list pairs
 * translated labels with fixed role codes, and the system administrator role is offered only to a
 * signed-in user who holds it. Sending first validates every field, then runs the call as a long
 * action with a progress text and closes the form on success. Failures come back through the
 * service's OperationFailed event, which closes the loading box and shows the message.
 */
using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using TORLATIX.ValvaRia.WinFormsControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	public class WebInviteUserForm : Form
	{
		/// <summary>
		/// Role labels are read through Translation on every access, so the combo shows text in the
		/// current language when it is built.
		/// </summary>
		private string RoleSystemAdministrator
		{
			get { return Translation.Txt(CLASS_NAME, "RoleSystemAdministrator", "System admin"); }
		}
		private string RoleCompanyAdministrator
		{
			get { return Translation.Txt(CLASS_NAME, "RoleCompanyAdministrator", "Company admin"); }
		}
		private string RoleCompanyOperator
		{
			get { return Translation.Txt(CLASS_NAME, "RoleCompanyOperator", "Company operator"); }
		}
		private string RoleCompanyOperatorAllProjects
		{
			get { return Translation.Txt(CLASS_NAME, "RoleCompanyOperatorAllProjects", "Company operator (all projects visible)"); }
		}

		private string RoleVxOperator
		{
			get { return Translation.Txt(CLASS_NAME, "RoleVxOperator", "VX operator"); }
		}
		private string RoleEndUser
		{
			get { return Translation.Txt(CLASS_NAME, "RoleEndUser", "End user"); }
		}

		/// <summary>
		/// Each item pairs a display label with the role code that is sent to the service. The list
		/// always holds five roles, and a sixth, SYSTEM_ADMINISTRATOR, when the flag is true.
		/// </summary>
		private IList<AdvancedItem> GetRolesItems(bool isUserSystemAdministrator)
		{
			var advancedItemList = new List<AdvancedItem> { 
					new AdvancedItem(new[] { RoleEndUser }, "END_USER"),
					new AdvancedItem(new[] { RoleVxOperator }, "VX_OPERATOR"),
					new AdvancedItem(new[] { RoleCompanyOperator }, "COMPANY_OPERATOR"),
					new AdvancedItem(new[] { RoleCompanyOperatorAllProjects }, "COMPANY_OPERATOR_ALL_PROJECTS"),
					new AdvancedItem(new[] { RoleCompanyAdministrator }, "COMPANY_ADMINISTRATOR")
				};
			if (isUserSystemAdministrator)
			{
				advancedItemList.Add(new AdvancedItem(new[] { RoleSystemAdministrator }, "SYSTEM_ADMINISTRATOR"));
			}
			return advancedItemList;
		}

		private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.WebInviteUserForm";
		/// <summary>
		/// Created before the controls so its failure handler is attached before any call can be
		/// made.
		/// </summary>
		private readonly WebUserApiService m_webUserService;
		private IContainer components;
		private TextBoxValidate txtFirstName;
		private Label labelFirstName;
		private Label labelLastName;
		private TextBoxValidate txtLastName;
		private Label labelEmail;
		private Label labelUserRole;
		private TextBoxValidateEmail txtEmail;
		private TORLATIX.Core.UI.ButtonBase btnSendInvitation;
		private AdvancedCombo cmbUserRole;
		private Label labelAutoUnassignAfter;
		private CheckBox checkBoxTwoFactorAuthIsRequired;
		private TextBoxValidateInteger integerControlAutoUnassignAfter;

		public WebInviteUserForm()
		{
			this.m_webUserService = new WebUserApiService();
			this.m_webUserService.OperationFailed += ServiceOprerationFailed;
			this.InitializeComponent();
			this.UpdateTranslations();
			// In the designer the role combo is left empty, so WebConnector is not queried.
			if (this.DesignMode) { return; }
			InitRoleCombo();
		}

		private void InitRoleCombo()
		{
			// Each role string is tested with a substring match, so any role text containing
			// SYSTEM_ADMINISTRATOR counts.
			var isSystemAdmin =
				WebConnector.Instance.Roles.Any(
					x => x.Contains("SYSTEM_ADMINISTRATOR"));
			this.cmbUserRole.DataSource = GetRolesItems(isSystemAdmin);
			// Selects by role code, not by label, so the default survives translation.
			this.cmbUserRole.SelectedValue = "END_USER";
		}

		private void UpdateTranslations()
		{
			this.labelEmail.Text = Translation.Txt(CLASS_NAME, "SendInvitationFormLabelEmail", "Email");
			this.labelFirstName.Text = Translation.Txt(CLASS_NAME, "SendInvitationFormLabelFirstName", "First Name");
			this.labelLastName.Text = Translation.Txt(CLASS_NAME, "SendInvitationFormLabelLastName", "Last Name");
			this.labelUserRole.Text = Translation.Txt(CLASS_NAME, "SendInvitationFormLabelUserRole", "User Role");
			this.labelAutoUnassignAfter.Text = Translation.Txt(CLASS_NAME, "SendInvitationFormAutoUnassignAfterDays", "Auto unassign after (days)");
			this.checkBoxTwoFactorAuthIsRequired.Text = Translation.Txt(CLASS_NAME, "SendInvitationFormTwofactorAuthIsRequired", "Two factor authentication is required");
			this.btnSendInvitation.Text = Translation.Txt(CLASS_NAME, "SendInvitationFormButtonSend", "Send an invitation");
		}

		/// <summary>
		/// Closes the progress box before showing the error, so the message is not hidden behind
		/// it.
		/// </summary>
		private void ServiceOprerationFailed(object sender, ResponseFailedEventArgs e)
		{
			LoadingBoxGateway.Close(false);
			VXMessageBox.Show(this, e.Message);
		}


		private void btnSendInvitation_Click(object sender, EventArgs e)
		{
			int autoUnassignAfterDays;

			// The non-short-circuit & runs every check even after one fails, so each field gets
			// its own validation pass. For example, "abc" in the days field makes TryParse fail
			// and shows the message, while the default "0" parses to 0 days.
			if (!(txtEmail.IsValid(true) & txtFirstName.IsValid(true) & txtLastName.IsValid(true) & int.TryParse(this.integerControlAutoUnassignAfter.Text, out autoUnassignAfterDays) & this.integerControlAutoUnassignAfter.IsValid(true)))
			{
				VXMessageBox.Show(
					Translation.Txt(CLASS_NAME, "SendInvitationValidationHasFailed",
						"Invalid data entered. Please review your input and try again"), TORLATIXCommon.Application.Title,
					MessageBoxButtons.OK);
				return;
			}

			// The form closes only when InviteUser returns true. A false result leaves the dialog
			// open with the entered values for another try.
			this.LongAction(() =>
			{
				if (m_webUserService.InviteUser(
				this.txtFirstName.Text,
				this.txtLastName.Text,
				this.cmbUserRole.SelectedValue.ToString(),
				this.txtEmail.Text,
				autoUnassignAfterDays,
				this.checkBoxTwoFactorAuthIsRequired.Checked))
				{
					this.Close();
				}
			}, Translation.Txt(CLASS_NAME, "SendEmailMessage", "Sending email"));
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; child controls are disposed by the
			// base Form.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The days field's MaxValue of 2.147483647E+09 equals int.MaxValue, which matches the int
		/// that TryParse produces in the send handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtFirstName = new TextBoxValidate();
            this.labelFirstName = new Label();
            this.labelLastName = new Label();
            this.txtLastName = new TextBoxValidate();
            this.labelEmail = new Label();
            this.labelUserRole = new Label();
            this.txtEmail = new TextBoxValidateEmail();
            this.cmbUserRole = new AdvancedCombo();
            this.btnSendInvitation = new TORLATIX.Core.UI.ButtonBase();
            this.labelAutoUnassignAfter = new Label();
            this.checkBoxTwoFactorAuthIsRequired = new CheckBox();
            this.integerControlAutoUnassignAfter = new TextBoxValidateInteger();
            SuspendLayout();
            // 
            // txtFirstName
            // 
            this.txtFirstName.DisplayErrorIcon = true;
            this.txtFirstName.InvalidFormatErrorMessage = null;
            this.txtFirstName.Location = new Point(133, 6);
            this.txtFirstName.MaxLength = 50;
            this.txtFirstName.MaxLengthErrorMessage = null;
            this.txtFirstName.MinLength = 1;
            this.txtFirstName.MinLengthErrorMessage = null;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(228, 20);
            this.txtFirstName.TabIndex = 0;
            this.txtFirstName.ValueRequiredErrorMessage = null;
            // 
            // labelFirstName
            // 
            this.labelFirstName.Location = new Point(12, 9);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new Size(115, 13);
            this.labelFirstName.TabIndex = 1;
            this.labelFirstName.Text = "First name";
            this.labelFirstName.TextAlign = ContentAlignment.TopRight;
            // 
            // labelLastName
            // 
            this.labelLastName.Location = new Point(12, 35);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new Size(115, 13);
            this.labelLastName.TabIndex = 3;
            this.labelLastName.Text = "Last name";
            this.labelLastName.TextAlign = ContentAlignment.TopRight;
            // 
            // txtLastName
            // 
            this.txtLastName.DisplayErrorIcon = true;
            this.txtLastName.InvalidFormatErrorMessage = null;
            this.txtLastName.Location = new Point(133, 32);
            this.txtLastName.MaxLength = 50;
            this.txtLastName.MaxLengthErrorMessage = null;
            this.txtLastName.MinLength = 1;
            this.txtLastName.MinLengthErrorMessage = null;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new Size(228, 20);
            this.txtLastName.TabIndex = 1;
            this.txtLastName.ValueRequiredErrorMessage = null;
            // 
            // labelEmail
            // 
            this.labelEmail.Location = new Point(12, 92);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new Size(115, 13);
            this.labelEmail.TabIndex = 4;
            this.labelEmail.Text = "Email";
            this.labelEmail.TextAlign = ContentAlignment.TopRight;
            // 
            // labelUserRole
            // 
            this.labelUserRole.Location = new Point(12, 64);
            this.labelUserRole.Name = "labelUserRole";
            this.labelUserRole.Size = new Size(115, 13);
            this.labelUserRole.TabIndex = 5;
            this.labelUserRole.Text = "Select user role";
            this.labelUserRole.TextAlign = ContentAlignment.TopRight;
            // 
            // txtEmail
            // 
            this.txtEmail.DisplayErrorIcon = true;
            this.txtEmail.FormatRX = "(?<Email>([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}" +
    "\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9" +
    "]{1,3})(\\]?))";
            this.txtEmail.InvalidFormatErrorMessage = null;
            this.txtEmail.Location = new Point(133, 89);
            this.txtEmail.MaxLengthErrorMessage = null;
            this.txtEmail.MinLength = null;
            this.txtEmail.MinLengthErrorMessage = null;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(228, 20);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.ValueRequiredErrorMessage = null;
            // 
            // cmbUserRole
            // 
            this.cmbUserRole.DisplayMember = "Display";
            this.cmbUserRole.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbUserRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUserRole.FormattingEnabled = true;
            this.cmbUserRole.ImageList = null;
            this.cmbUserRole.Location = new Point(134, 59);
            this.cmbUserRole.Name = "cmbUserRole";
            this.cmbUserRole.SelectedDisplay = "";
            this.cmbUserRole.Size = new Size(227, 21);
            this.cmbUserRole.TabIndex = 2;
            this.cmbUserRole.TextSyncInProgress = false;
            this.cmbUserRole.ValueMember = "Value";
            // 
            // btnSendInvitation
            // 
            this.btnSendInvitation.ImageAlign = Infragistics.Win.HAlign.Default;
            this.btnSendInvitation.ImageSize = new Size(32, 32);
            this.btnSendInvitation.Location = new Point(133, 179);
            this.btnSendInvitation.Name = "btnSendInvitation";
            this.btnSendInvitation.Size = new Size(228, 33);
            this.btnSendInvitation.TabIndex = 4;
            this.btnSendInvitation.Text = "Send an invitation";
            this.btnSendInvitation.TooltipText = "";
            this.btnSendInvitation.TooltipTitle = "";
            this.btnSendInvitation.Click += new EventHandler(this.btnSendInvitation_Click);
            // 
            // labelAutoUnassignAfter
            // 
            this.labelAutoUnassignAfter.Location = new Point(12, 118);
            this.labelAutoUnassignAfter.Name = "labelAutoUnassignAfter";
            this.labelAutoUnassignAfter.Size = new Size(115, 13);
            this.labelAutoUnassignAfter.TabIndex = 6;
            this.labelAutoUnassignAfter.Text = "Auto unassign after (days)";
            this.labelAutoUnassignAfter.TextAlign = ContentAlignment.TopRight;
            // 
            // checkBoxTwoFactorAuthIsRequired
            // 
            this.checkBoxTwoFactorAuthIsRequired.AutoSize = true;
            this.checkBoxTwoFactorAuthIsRequired.Location = new Point(133, 141);
            this.checkBoxTwoFactorAuthIsRequired.Name = "checkBoxTwoFactorAuthIsRequired";
            this.checkBoxTwoFactorAuthIsRequired.Size = new Size(198, 17);
            this.checkBoxTwoFactorAuthIsRequired.TabIndex = 9;
            this.checkBoxTwoFactorAuthIsRequired.Text = "Two factor authentication is required";
            this.checkBoxTwoFactorAuthIsRequired.UseVisualStyleBackColor = true;
            // 
            // integerControlAutoUnassignAfter
            // 
            this.integerControlAutoUnassignAfter.DisplayErrorIcon = true;
            this.integerControlAutoUnassignAfter.InvalidFormatErrorMessage = null;
            this.integerControlAutoUnassignAfter.Location = new Point(133, 115);
            this.integerControlAutoUnassignAfter.MaxLengthErrorMessage = null;
            this.integerControlAutoUnassignAfter.MaxValue = 2.147483647E+09D;
            this.integerControlAutoUnassignAfter.MaxValueCheck = true;
            this.integerControlAutoUnassignAfter.MinLength = null;
            this.integerControlAutoUnassignAfter.MinLengthErrorMessage = null;
            this.integerControlAutoUnassignAfter.MinValueCheck = true;
            this.integerControlAutoUnassignAfter.Name = "integerControlAutoUnassignAfter";
            this.integerControlAutoUnassignAfter.Size = new Size(228, 20);
            this.integerControlAutoUnassignAfter.TabIndex = 10;
            this.integerControlAutoUnassignAfter.Text = "0";
            this.integerControlAutoUnassignAfter.ValueRequiredErrorMessage = null;
            // 
            // WebInviteUserForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(392, 224);
            Controls.Add(this.integerControlAutoUnassignAfter);
            Controls.Add(this.checkBoxTwoFactorAuthIsRequired);
            Controls.Add(this.labelAutoUnassignAfter);
            Controls.Add(this.cmbUserRole);
            Controls.Add(this.btnSendInvitation);
            Controls.Add(this.txtEmail);
            Controls.Add(this.labelUserRole);
            Controls.Add(this.labelEmail);
            Controls.Add(this.labelLastName);
            Controls.Add(this.txtLastName);
            Controls.Add(this.labelFirstName);
            Controls.Add(this.txtFirstName);
            Name = "WebInviteUserForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = " ";
            ResumeLayout(false);
            PerformLayout();

		}
	}
}
