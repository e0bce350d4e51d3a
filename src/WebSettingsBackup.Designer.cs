using System;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    partial class WebSettingsBackup
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BackupModel", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Path");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Key");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastModified");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Size");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RestoreBackupButton", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SizeInBytes", 1);
            this.backupGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.backupModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraGridBagLayoutManager1 = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
            this.userInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.backupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userInfoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // backupGrid
            // 
            this.backupGrid.DataSource = this.backupModelBindingSource;
            this.backupGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.Width = 277;
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 5;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 115;
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            ultraGridColumn10.Width = 103;
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 8;
            ultraGridColumn12.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn12.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn12.Width = 110;
            ultraGridColumn13.Header.VisiblePosition = 2;
            ultraGridColumn13.Width = 84;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            this.backupGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.backupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backupGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backupGrid.Location = new System.Drawing.Point(0, 0);
            this.backupGrid.Name = "backupGrid";
            this.backupGrid.Size = new System.Drawing.Size(595, 550);
            this.backupGrid.TabIndex = 0;
            this.backupGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.backupGrid_InitializeRow);
            this.backupGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.backupGrid_ClickCellButton);
            // 
            // backupModelBindingSource
            // 
            this.backupModelBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.Model.BackupModel);
            // 
            // userInfoBindingSource
            // 
            this.userInfoBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.Model.UserInfo);
            // 
            // WebSettingsBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.backupGrid);
            this.Name = "WebSettingsBackup";
            this.Size = new System.Drawing.Size(595, 550);
            ((System.ComponentModel.ISupportInitialize)(this.backupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userInfoBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid backupGrid;
        private Infragistics.Win.Misc.UltraGridBagLayoutManager ultraGridBagLayoutManager1;
        private System.Windows.Forms.BindingSource userInfoBindingSource;
        private System.Windows.Forms.BindingSource backupModelBindingSource;
    }
}
