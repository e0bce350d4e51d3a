namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    partial class UploadLogs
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadLogs));
            this.buttonCancel1 = new TORLATIX.Core.UI.ButtonCancel();
            this.lblPojectUrl = new Infragistics.Win.Misc.UltraLabel();
            this.grLogs = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.grLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel1
            // 
            this.buttonCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel1.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel1.Image")));
            this.buttonCancel1.Location = new System.Drawing.Point(800, 428);
            this.buttonCancel1.Name = "buttonCancel1";
            this.buttonCancel1.Size = new System.Drawing.Size(139, 48);
            this.buttonCancel1.TabIndex = 1;
            this.buttonCancel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel1.UseVisualStyleBackColor = true;
            // 
            // lblPojectUrl
            // 
            this.lblPojectUrl.Location = new System.Drawing.Point(0, 0);
            this.lblPojectUrl.Name = "lblPojectUrl";
            this.lblPojectUrl.Size = new System.Drawing.Size(100, 23);
            this.lblPojectUrl.TabIndex = 11;
            // 
            // grLogs
            // 
            this.grLogs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grLogs.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.grLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grLogs.GridColor = System.Drawing.SystemColors.AppWorkspace;
            this.grLogs.Location = new System.Drawing.Point(16, 15);
            this.grLogs.Name = "grLogs";
            this.grLogs.ReadOnly = true;
            this.grLogs.RowTemplate.Height = 24;
            this.grLogs.Size = new System.Drawing.Size(923, 390);
            this.grLogs.TabIndex = 10;
            // 
            // UploadLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 491);
            this.Controls.Add(this.grLogs);
            this.Controls.Add(this.lblPojectUrl);
            this.Controls.Add(this.buttonCancel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 435);
            this.Name = "UploadLogs";
            this.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload Logs";
            ((System.ComponentModel.ISupportInitialize)(this.grLogs)).EndInit();
            this.ResumeLayout(false);
        }

        private TORLATIX.Core.UI.ButtonCancel buttonCancel1;
        private Infragistics.Win.Misc.UltraLabel lblPojectUrl;
        private System.Windows.Forms.DataGridView grLogs;
    }
}
