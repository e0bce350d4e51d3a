namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	partial class SendProjectLinkDialog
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
			if (disposing && (components != null)) {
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
            this.tbEmail = new TORLATIX.ValvaRia.WinFormsControls.TextBoxValidateEmail();
            this.lblSpecifyEmail = new System.Windows.Forms.Label();
            this.btnSend = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // tbEmail
            // 
            this.tbEmail.DisplayErrorIcon = true;
            this.tbEmail.InvalidFormatErrorMessage = null;
            this.tbEmail.Location = new System.Drawing.Point(15, 34);
            this.tbEmail.MaxLength = 255;
            this.tbEmail.MaxLengthErrorMessage = "";
            this.tbEmail.MinLength = null;
            this.tbEmail.MinLengthErrorMessage = "";
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(250, 20);
            this.tbEmail.TabIndex = 0;
            this.tbEmail.ValueRequiredErrorMessage = null;
            // 
            // lblSpecifyEmail
            // 
            this.lblSpecifyEmail.Location = new System.Drawing.Point(12, 9);
            this.lblSpecifyEmail.Name = "lblSpecifyEmail";
            this.lblSpecifyEmail.Size = new System.Drawing.Size(212, 13);
            this.lblSpecifyEmail.TabIndex = 28;
            this.lblSpecifyEmail.Text = "Please specify receiver.";
            this.lblSpecifyEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(108, 60);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(189, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // SendProjectLinkDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 96);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lblSpecifyEmail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendProjectLinkDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SendProjectLinkDialogcs";
            this.ResumeLayout(false);
            this.PerformLayout();

		}


		#endregion
		
        private TORLATIX.ValvaRia.WinFormsControls.TextBoxValidateEmail tbEmail;
        private System.Windows.Forms.Label lblSpecifyEmail;
        private Infragistics.Win.Misc.UltraButton btnSend;
        private Infragistics.Win.Misc.UltraButton btnCancel;
    }
}
