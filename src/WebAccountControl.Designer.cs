using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	partial class WebAccountControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

			/// <summary> 
			/// Clean up any resources being used.
			/// </summary>
			/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebAccountControl));
			this.uplUpgradePanel = new Infragistics.Win.Misc.UltraPanel();
			this.uplAccountInfo = new Infragistics.Win.Misc.UltraPanel();
			this.lblExpirationDate = new System.Windows.Forms.Label();
			this.lblExpirationDateTxt = new System.Windows.Forms.Label();
			this.lblUsedSpace = new System.Windows.Forms.Label();
			this.lblUsedSpaceTxt = new System.Windows.Forms.Label();
			this.lblLicenseDescription = new System.Windows.Forms.Label();
			this.lblLicenseName = new System.Windows.Forms.Label();
			this.upbUsedSpace = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.uplUpgradePanel.SuspendLayout();
			this.uplAccountInfo.ClientArea.SuspendLayout();
			this.uplAccountInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// uplUpgradePanel
			// 
			this.uplUpgradePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.uplUpgradePanel.Location = new System.Drawing.Point(10, 10);
			this.uplUpgradePanel.Name = "uplUpgradePanel";
			this.uplUpgradePanel.Size = new System.Drawing.Size(604, 376);
			this.uplUpgradePanel.TabIndex = 6;
			// 
			// uplAccountInfo
			// 
			// 
			// uplAccountInfo.ClientArea
			// 
			this.uplAccountInfo.ClientArea.Controls.Add(this.lblExpirationDate);
			this.uplAccountInfo.ClientArea.Controls.Add(this.lblExpirationDateTxt);
			this.uplAccountInfo.ClientArea.Controls.Add(this.lblUsedSpace);
			this.uplAccountInfo.ClientArea.Controls.Add(this.lblUsedSpaceTxt);
			this.uplAccountInfo.ClientArea.Controls.Add(this.lblLicenseDescription);
			this.uplAccountInfo.ClientArea.Controls.Add(this.lblLicenseName);
			this.uplAccountInfo.ClientArea.Controls.Add(this.upbUsedSpace);
			this.uplAccountInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uplAccountInfo.Location = new System.Drawing.Point(10, 390);
			this.uplAccountInfo.Name = "uplAccountInfo";
			this.uplAccountInfo.Size = new System.Drawing.Size(604, 100);
			this.uplAccountInfo.TabIndex = 7;
			// 
			// lblExpirationDate
			// 
			this.lblExpirationDate.AutoSize = true;
			this.lblExpirationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblExpirationDate.Location = new System.Drawing.Point(98, 51);
			this.lblExpirationDate.Name = "lblExpirationDate";
			this.lblExpirationDate.Size = new System.Drawing.Size(71, 13);
			this.lblExpirationDate.TabIndex = 13;
			this.lblExpirationDate.Text = "31.12.2095";
			// 
			// lblExpirationDateTxt
			// 
			this.lblExpirationDateTxt.AutoSize = true;
			this.lblExpirationDateTxt.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblExpirationDateTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblExpirationDateTxt.Location = new System.Drawing.Point(0, 51);
			this.lblExpirationDateTxt.Name = "lblExpirationDateTxt";
			this.lblExpirationDateTxt.Size = new System.Drawing.Size(92, 13);
			this.lblExpirationDateTxt.TabIndex = 12;
			this.lblExpirationDateTxt.Text = "Expiration date";
			// 
			// lblUsedSpace
			// 
			this.lblUsedSpace.AutoSize = true;
			this.lblUsedSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblUsedSpace.Location = new System.Drawing.Point(98, 64);
			this.lblUsedSpace.Name = "lblUsedSpace";
			this.lblUsedSpace.Size = new System.Drawing.Size(127, 13);
			this.lblUsedSpace.TabIndex = 11;
			this.lblUsedSpace.Text = "4.03 GB / 931.32 GB";
			// 
			// lblUsedSpaceTxt
			// 
			this.lblUsedSpaceTxt.AutoSize = true;
			this.lblUsedSpaceTxt.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblUsedSpaceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblUsedSpaceTxt.Location = new System.Drawing.Point(0, 64);
			this.lblUsedSpaceTxt.Name = "lblUsedSpaceTxt";
			this.lblUsedSpaceTxt.Size = new System.Drawing.Size(74, 13);
			this.lblUsedSpaceTxt.TabIndex = 10;
			this.lblUsedSpaceTxt.Text = "Used space";
			// 
			// lblLicenseDescription
			// 
			this.lblLicenseDescription.AutoSize = true;
			this.lblLicenseDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLicenseDescription.Location = new System.Drawing.Point(0, 13);
			this.lblLicenseDescription.MaximumSize = new System.Drawing.Size(600, 200);
			this.lblLicenseDescription.Name = "lblLicenseDescription";
			this.lblLicenseDescription.Size = new System.Drawing.Size(590, 39);
			this.lblLicenseDescription.TabIndex = 7;
			this.lblLicenseDescription.Text = resources.GetString("lblLicenseDescription.Text");
			// 
			// lblLicenseName
			// 
			this.lblLicenseName.AutoSize = true;
			this.lblLicenseName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblLicenseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblLicenseName.Location = new System.Drawing.Point(0, 0);
			this.lblLicenseName.Name = "lblLicenseName";
			this.lblLicenseName.Size = new System.Drawing.Size(38, 13);
			this.lblLicenseName.TabIndex = 6;
			this.lblLicenseName.Text = "Basic";
			// 
			// upbUsedSpace
			// 
			this.upbUsedSpace.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.upbUsedSpace.Location = new System.Drawing.Point(0, 77);
			this.upbUsedSpace.Name = "upbUsedSpace";
			this.upbUsedSpace.Size = new System.Drawing.Size(604, 23);
			this.upbUsedSpace.TabIndex = 8;
			this.upbUsedSpace.Text = "[Formatted]";
			// 
			// WebAccountControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.uplAccountInfo);
			this.Controls.Add(this.uplUpgradePanel);
			this.Name = "WebAccountControl";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Size = new System.Drawing.Size(624, 500);
			this.uplUpgradePanel.ResumeLayout(false);
			this.uplAccountInfo.ClientArea.ResumeLayout(false);
			this.uplAccountInfo.ClientArea.PerformLayout();
			this.uplAccountInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private Infragistics.Win.Misc.UltraPanel uplUpgradePanel;
		private Infragistics.Win.Misc.UltraPanel uplAccountInfo;
		private Label lblUsedSpace;
		private Label lblUsedSpaceTxt;
		private Label lblLicenseDescription;
		private Label lblLicenseName;
		private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbUsedSpace;
		private Label lblExpirationDate;
		private Label lblExpirationDateTxt;
	}
}
