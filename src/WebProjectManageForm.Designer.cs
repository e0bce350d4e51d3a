namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    partial class WebProjectManageForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.webProjectsOverviewControl  = new TORLATIX.ValvaRia.WebIntegration.UI.WebProjectsOverviewControl();
            this.panelStartingControl        = new System.Windows.Forms.Panel();
            this.lblLoading                  = new System.Windows.Forms.Label();
            this.panelStartingControl.SuspendLayout();
            this.SuspendLayout();
            
            this.webProjectsOverviewControl.AdvancedList_SelectedIndexChanged = null;
            this.webProjectsOverviewControl.Dock     = System.Windows.Forms.DockStyle.Fill;
            this.webProjectsOverviewControl.Location = new System.Drawing.Point(0, 0);
            this.webProjectsOverviewControl.Margin   = new System.Windows.Forms.Padding(0);
            this.webProjectsOverviewControl.Name     = "webProjectsOverviewControl";
            this.webProjectsOverviewControl.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.webProjectsOverviewControl.Size     = new System.Drawing.Size(784, 561);
            this.webProjectsOverviewControl.TabIndex = 1;
            this.webProjectsOverviewControl.Visible  = false;

            this.panelStartingControl.Controls.Add(this.lblLoading);
            this.panelStartingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStartingControl.Location = new System.Drawing.Point(0, 0);
            this.panelStartingControl.MinimumSize = new System.Drawing.Size(100, 100);
            this.panelStartingControl.Name = "panelStartingControl";
            this.panelStartingControl.Size = new System.Drawing.Size(784, 561);
            this.panelStartingControl.TabIndex = 3;
            
            this.lblLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(347, 253);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(102, 13);
            this.lblLoading.TabIndex = 3;
            this.lblLoading.Text = "Loading Please wait";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.panelStartingControl); // Add before webprojectsoverviewcontrol to dock fill later than it.
            this.Controls.Add(this.webProjectsOverviewControl);
            this.Name = "WebProjectManageForm";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.TopLevel = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ManageWebProjectsForm";
            this.panelStartingControl.ResumeLayout(false);
            this.panelStartingControl.PerformLayout();
            this.ResumeLayout(false);
            this.FormClosing += WebProjectManageForm_FormClosing;
        }

        private WebProjectsOverviewControl webProjectsOverviewControl;
        private System.Windows.Forms.Panel panelStartingControl;
        private System.Windows.Forms.Label lblLoading;
    }
}
