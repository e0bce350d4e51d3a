namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    partial class WebSettingsForm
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
            if (disposing && (components != null))
            {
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
            this.webIntegrationControl1 = new TORLATIX.ValvaRia.WebIntegration.UI.WebIntegrationControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(692, 4);
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(206, 4);
            this.cmdDelete.Visible = false;
            // 
            // cmdSave
            // 
            this.cmdSave.Visible = false;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Location = new System.Drawing.Point(488, 4);
            this.cmdHelp.Visible = false;
            // 
            // cmdOk
            // 
            this.cmdOk.Location = new System.Drawing.Point(590, 4);
            this.cmdOk.Visible = false;
            // 
            // cmdOpenFile
            // 
            this.cmdOpenFile.Location = new System.Drawing.Point(2, 4);
            this.cmdOpenFile.Visible = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 396);
            this.panelBottom.Size = new System.Drawing.Size(796, 50);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.webIntegrationControl1);
            this.panelContent.Size = new System.Drawing.Size(796, 360);
            // 
            // webIntegrationControl1
            // 
            this.webIntegrationControl1.AdvancedList_SelectedIndexChanged = null;
            this.webIntegrationControl1.AfterLogin = null;
            this.webIntegrationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webIntegrationControl1.Location = new System.Drawing.Point(0, 0);
            this.webIntegrationControl1.Margin = new System.Windows.Forms.Padding(0);
            this.webIntegrationControl1.Name = "webIntegrationControl1";
            this.webIntegrationControl1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.webIntegrationControl1.Size = new System.Drawing.Size(796, 360);
            this.webIntegrationControl1.TabIndex = 0;
            // 
            // WebSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 446);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WebSettingsForm";
            this.ShowIcon = false;
            this.Text = "WebSettingsForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WebIntegrationControl webIntegrationControl1;
    }
}
