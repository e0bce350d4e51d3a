/*
 * Lists backups from the web backup service in a read-only grid with single-row selection, and
 * restores one when its row's Restore button is clicked. The constructor translates the column
 * captions, and InitLayout sets the grid behaviour. LoadContent fetches the list and binds it, and
 * each bound row then gets its button caption and a formatted size in InitializeRow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TORLATIX.Core;
using System.Windows.Forms;
using TORLATIX.Core.UI;
using TORLATIX.ValvaRia.WebIntegration.Extensions;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Infragistics.Win.UltraWinGrid;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
  public partial class WebSettingsBackup : BaseControl
  {
    private const string CLASS_NAME = "TORLATIX.WinCan.WebIntegration.UI.WebSettingsBackup";
    private readonly WebBackupApiService _webBackupService = new WebBackupApiService();

    protected override void InitLayout()
    {
      // Sample rows appear only in the designer; at run time, rows come only from LoadContent.
      if (DesignMode) LoadFakeContent();
      PrepareGrid();

      base.InitLayout();
    }

    private void LoadFakeContent()
    {
      backupGrid.DataSource = new List<BackupModel>()
      {
        new BackupModel() { FileName = "vx-backup-22.10.2028", LastModified = DateTime.Now, Size = 1234567 },
        new BackupModel() { FileName = "vx-backup-23.10.2028", LastModified = DateTime.Now, Size = 5412365 },
        new BackupModel() { FileName = "vx-backup-24.10.2028", LastModified = DateTime.Now, Size = 9874123 }
      };
    }

    public WebSettingsBackup()
    {
      InitializeComponent();

      UpdateTranslations();
    }

    private void UpdateTranslations()
    {
      // Relies on each caption still equalling its column key, so a second pass would match
      // nothing; the Path, Key and Size columns keep their captions because they are hidden.
      foreach (UltraGridColumn column in backupGrid.DisplayLayout.BandsSerializer[0].Columns)
      {
        switch (column.Header.Caption)
        {
          case "FileName":
            column.Header.Caption = Translation.Txt(CLASS_NAME, "Name", "Name");
            break;

          case "LastModified":
            column.Header.Caption = Translation.Txt(CLASS_NAME, "Date", "Date");
            break;

          case "SizeInBytes":
            column.Header.Caption = Translation.Txt(CLASS_NAME, "Size", "Size");
            break;

          case "RestoreBackupButton":
            column.Header.Caption = Translation.Txt(CLASS_NAME, "Restore", "Restore");
            break;
        }
      }
    }

    public void LoadContent()
    {
      // Binding raises InitializeRow for each row, which fills the size text before the
      // auto-resize measures the visible rows.
      this.LongAction(() =>
      {
        var backups = _webBackupService.GetBackup();
          backupGrid.DataSource = backups;
          backupGrid.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
      });
    }

    private void PrepareGrid()
    {
      var grid = backupGrid.DisplayLayout.Override;
      grid.SelectTypeRow = SelectType.Single;
      grid.CellClickAction = CellClickAction.RowSelect;
      grid.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      grid.RowFilterAction = RowFilterAction.DisableFilteredOutRows;
    }

    private void backupGrid_ClickCellButton(object sender, CellEventArgs e)
    {
      // ListObject is the BackupModel bound to the row; of the grid's button columns, only
      // RestoreBackupButton starts a restore.
      var backup = (BackupModel)e.Cell.Row.ListObject;
      if (e.Cell.Column.Key == "RestoreBackupButton")
      {
        RestoreConfiguration(backup);
      }
    }

    private void RestoreConfiguration(BackupModel backup)
    {
        // The restore runs at once on click, with no confirmation step in this control.
        _webBackupService.RestoreBackup(backup);
    }

    private void backupGrid_InitializeRow(object sender, InitializeRowEventArgs e)
    {
      // A button-style cell shows its Value as the button caption, so the translated text is set
      // as both the tooltip and the value.
      var restoreCell = e.Row.Cells["RestoreBackupButton"];
      restoreCell.ToolTipText = Translation.Txt(CLASS_NAME, "Restore", "Restore");
      restoreCell.Value = Translation.Txt(CLASS_NAME, "Restore", "Restore");

      // The hidden Size column keeps the raw byte count, for example 1234567 in the sample rows.
      // The visible SizeInBytes column shows the BytesToSizeString text of that count.
      var size = (long)e.Row.GetCellValue("Size");
      e.Row.Cells["SizeInBytes"].Value = size.BytesToSizeString();
    }
  }
}
