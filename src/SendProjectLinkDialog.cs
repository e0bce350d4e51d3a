/*
 * Asks for a receiver's email in a modal dialog, and the caller reads Email after it returns OK.
 * Send closes the dialog with OK only when the email box validates. Cancel closes it through the
 * DialogResult preset on its button.
 */
using System;
using System.Windows.Forms;
using TORLATIX.Core;
using TORLATIX.Core.UI.MessageDialogs;
using Infragistics.Win.Misc;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	public partial class SendProjectLinkDialog : Form
	{
		private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.SendProjectLinkDialog";

		public SendProjectLinkDialog()
		{
			InitializeComponent();
			
			Text = Translation.Txt(CLASS_NAME, "DialogHeaderText","Send link with email");			
			lblSpecifyEmail.Text = Translation.Txt(CLASS_NAME, "DialogHeadingSpecifyReciver", "Please specify receiver.");
			
			btnSend.Text = Translation.Txt(CLASS_NAME, "DialogSend", "Send");
			btnCancel.Text = Translation.Txt(CLASS_NAME, "DialogCancel", "Cancel");
		}
		
		public string Email
		{
			get { return tbEmail.Text; }
		}
		
		void btnSend_Click(object sender, EventArgs e)
		{			
			// On invalid input the dialog stays open so the user can correct the address.
			if (tbEmail.IsValid(true))
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
	}
}
