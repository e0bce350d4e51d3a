using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	partial class WebAccountUpgradeLicenseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            this.lblLicenseName = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblSpace = new System.Windows.Forms.Label();
            this.lblLicenseDescription = new System.Windows.Forms.Label();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicenseName
            // 
            this.lblLicenseName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLicenseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLicenseName.Location = new System.Drawing.Point(0, 0);
            this.lblLicenseName.Name = "lblLicenseName";
            this.lblLicenseName.Size = new System.Drawing.Size(195, 23);
            this.lblLicenseName.TabIndex = 0;
            this.lblLicenseName.Text = "Small";
            this.lblLicenseName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrice.Location = new System.Drawing.Point(0, 23);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(195, 13);
            this.lblPrice.TabIndex = 1;
            this.lblPrice.Text = "12.22 per year";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpace
            // 
            this.lblSpace.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSpace.Location = new System.Drawing.Point(0, 36);
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(195, 50);
            this.lblSpace.TabIndex = 2;
            this.lblSpace.Text = "5 TB";
            this.lblSpace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLicenseDescription
            // 
            this.lblLicenseDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLicenseDescription.Location = new System.Drawing.Point(0, 86);
            this.lblLicenseDescription.Name = "lblLicenseDescription";
            this.lblLicenseDescription.Size = new System.Drawing.Size(195, 84);
            this.lblLicenseDescription.TabIndex = 3;
            this.lblLicenseDescription.Text = "Lorem Ipsum is simply dummy text of the printing and typesetting industry. Lorem " +
                "Ipsum has been the industry\'s standard dummy text ever since the 1500s";
            this.lblLicenseDescription.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnUpgrade.Location = new System.Drawing.Point(0, 147);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(195, 23);
            this.btnUpgrade.TabIndex = 4;
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            // 
            // WebAccountUpgradeLicenseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.lblLicenseDescription);
            this.Controls.Add(this.lblSpace);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblLicenseName);
            this.Name = "WebAccountUpgradeLicenseControl";
            this.Size = new System.Drawing.Size(195, 170);
            this.ResumeLayout(false);

		}

		#endregion

		private Label lblLicenseName;
		private Label lblPrice;
		private Label lblSpace;
		private Label lblLicenseDescription;
		private Button btnUpgrade;
	}
}
