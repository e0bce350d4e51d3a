namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    partial class ManageProjectHistoryDialog
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageProjectHistoryDialog));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProjectLog", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateTxt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Text");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProjectLog", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateTxt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Text");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProjectLog", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DateTxt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UserName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Text");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Data");
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnNavigation = new System.Windows.Forms.Button();
            this.projectViewHistoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.projectDownloadHistoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.projectSharedHistoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.historyTypeCombo = new System.Windows.Forms.ComboBox();
            this.ViewHistoryGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.DownloadHistoryGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.SharedHistoryGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.NoDataLabel = new System.Windows.Forms.Label();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectViewHistoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectDownloadHistoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectSharedHistoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewHistoryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadHistoryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SharedHistoryGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnNavigation);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 215);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(612, 39);
            this.ultraPanel1.TabIndex = 0;
            // 
            // btnNavigation
            // 
            this.btnNavigation.Image = ((System.Drawing.Image)(resources.GetObject("btnNavigation.Image")));
            this.btnNavigation.Location = new System.Drawing.Point(557, 3);
            this.btnNavigation.Name = "btnNavigation";
            this.btnNavigation.Size = new System.Drawing.Size(52, 33);
            this.btnNavigation.TabIndex = 30;
            this.btnNavigation.UseVisualStyleBackColor = true;
            this.btnNavigation.Click += new System.EventHandler(this.CloseButtonClick);
            // 
            // projectViewHistoryBindingSource
            // 
            this.projectViewHistoryBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.Model.ProjectLog);
            // 
            // projectDownloadHistoryBindingSource
            // 
            this.projectDownloadHistoryBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.Model.ProjectLog);
            // 
            // projectSharedHistoryBindingSource
            // 
            this.projectSharedHistoryBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.Model.ProjectLog);
            // 
            // historyTypeCombo
            // 
            this.historyTypeCombo.DisplayMember = "Text";
            this.historyTypeCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this.historyTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.historyTypeCombo.FormattingEnabled = true;
            this.historyTypeCombo.Location = new System.Drawing.Point(0, 0);
            this.historyTypeCombo.Margin = new System.Windows.Forms.Padding(2);
            this.historyTypeCombo.Name = "historyTypeCombo";
            this.historyTypeCombo.Size = new System.Drawing.Size(612, 21);
            this.historyTypeCombo.TabIndex = 1;
            this.historyTypeCombo.ValueMember = "Value";
            this.historyTypeCombo.SelectedIndexChanged += new System.EventHandler(this.historyTypeCombo_SelectedIndexChanged);
            // 
            // ViewHistoryGrid
            // 
            this.ViewHistoryGrid.DataSource = this.projectViewHistoryBindingSource;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 120;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 145;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 460;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.ViewHistoryGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ViewHistoryGrid.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.ViewHistoryGrid.DisplayLayout.Override.DefaultRowHeight = 30;
            this.ViewHistoryGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ViewHistoryGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ViewHistoryGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewHistoryGrid.Location = new System.Drawing.Point(0, 21);
            this.ViewHistoryGrid.Name = "ViewHistoryGrid";
            this.ViewHistoryGrid.Size = new System.Drawing.Size(612, 190);
            this.ViewHistoryGrid.TabIndex = 4;
            // 
            // DownloadHistoryGrid
            // 
            this.DownloadHistoryGrid.DataSource = this.projectDownloadHistoryBindingSource;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Width = 120;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 145;
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.Width = 460;
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            this.DownloadHistoryGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.DownloadHistoryGrid.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.DownloadHistoryGrid.DisplayLayout.Override.DefaultRowHeight = 30;
            this.DownloadHistoryGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.DownloadHistoryGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.DownloadHistoryGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DownloadHistoryGrid.Location = new System.Drawing.Point(0, 211);
            this.DownloadHistoryGrid.Name = "DownloadHistoryGrid";
            this.DownloadHistoryGrid.Size = new System.Drawing.Size(612, 0);
            this.DownloadHistoryGrid.TabIndex = 5;
            // 
            // SharedHistoryGrid
            // 
            this.SharedHistoryGrid.DataSource = this.projectSharedHistoryBindingSource;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.Header.VisiblePosition = 0;
            ultraGridColumn11.Width = 120;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.Header.VisiblePosition = 1;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 245;
            ultraGridColumn13.Header.VisiblePosition = 2;
            ultraGridColumn13.Width = 450;
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 4;
            ultraGridColumn15.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            this.SharedHistoryGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.SharedHistoryGrid.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.SharedHistoryGrid.DisplayLayout.Override.DefaultRowHeight = 30;
            this.SharedHistoryGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.SharedHistoryGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.SharedHistoryGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SharedHistoryGrid.Location = new System.Drawing.Point(0, 211);
            this.SharedHistoryGrid.Name = "SharedHistoryGrid";
            this.SharedHistoryGrid.Size = new System.Drawing.Size(612, 0);
            this.SharedHistoryGrid.TabIndex = 6;
            this.SharedHistoryGrid.Visible = false;
            // 
            // NoDataLabel
            // 
            this.NoDataLabel.AutoSize = true;
            this.NoDataLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.NoDataLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoDataLabel.Location = new System.Drawing.Point(0, 211);
            this.NoDataLabel.Name = "NoDataLabel";
            this.NoDataLabel.Size = new System.Drawing.Size(0, 24);
            this.NoDataLabel.TabIndex = 7;
            // 
            // ManageProjectHistoryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 254);
            this.ControlBox = false;
            this.Controls.Add(this.NoDataLabel);
            this.Controls.Add(this.SharedHistoryGrid);
            this.Controls.Add(this.DownloadHistoryGrid);
            this.Controls.Add(this.ViewHistoryGrid);
            this.Controls.Add(this.historyTypeCombo);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageProjectHistoryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ManageProjectLinksDialog";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectViewHistoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectDownloadHistoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectSharedHistoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewHistoryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DownloadHistoryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SharedHistoryGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.BindingSource projectDownloadHistoryBindingSource;
        private System.Windows.Forms.BindingSource projectViewHistoryBindingSource;
        private System.Windows.Forms.BindingSource projectSharedHistoryBindingSource;
        private System.Windows.Forms.Button btnNavigation;
        private System.Windows.Forms.ComboBox historyTypeCombo;
        private Infragistics.Win.UltraWinGrid.UltraGrid ViewHistoryGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid DownloadHistoryGrid;
        private Infragistics.Win.UltraWinGrid.UltraGrid SharedHistoryGrid;
        private System.Windows.Forms.Label NoDataLabel;
    }
}
