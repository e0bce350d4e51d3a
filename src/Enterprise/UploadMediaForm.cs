/*
 * Lists the work orders of a chosen master project and queues their media uploads through
 * EnterpriseUploadManager. On load, filling the master project combo raises its selection-changed
 * handler, which saves the choice and calls RefreshWorkOrders. RefreshWorkOrders filters the work
 * orders and binds their ProjectInfo objects to the grid. Each bound row is then tied to
 * UpdateCell so that property changes made off the UI thread refresh its cells. The grid must be
 * filled before the start-up requests run, because UploadProjects reads its rows. _workOrders and
 * StartUploadWorkOrders are shared by the filter, the row styling and the start-up uploads.
 */
using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.Core.UI.WinFormsControls;
using TORLATIX.Core.Utils;
using TORLATIX.ValvaRia.WebIntegration.Enterprise;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Web.CommonModels;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.Core.Logs;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    public class UploadMediaForm : Form
    {
        /// <summary>
        /// Scope string passed to every Translation call; all keys in this form are looked up under
        /// it.
        /// </summary>
        const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.EnterpriseSubmitDataForm";
        ILogger _logger = Logger.Get<UploadMediaForm>(VXComponent.VX_WEBINTEGRATION);

        /// <summary>
        /// Result of the last RefreshWorkOrders; grid rows hold only the ProjectInfo, so
        /// UpdateRowApperiance finds the owning work order here by reference to read its
        /// ProjectStatus.
        /// </summary>
        private List<WorkOrderInfo> _workOrders;
        /// <summary>
        /// Set only by the bool constructor; when true, Load queues every listed row once after the
        /// grid is filled.
        /// </summary>
        private bool StartUploadAll { get; set; }
        /// <summary>
        /// Besides driving the start-up upload in Load, these work orders pass the
        /// RefreshWorkOrders filter whatever their status.
        /// </summary>
        private List<WorkOrderInfo> StartUploadWorkOrders { get; set; }

        public UploadMediaForm()
        {
            InitializeComponent();
        }

        public UploadMediaForm(bool startUploadAll) : this()
        {
            StartUploadAll = startUploadAll;
        }

        /// <summary>
        /// A null argument leaves the list null, so Load starts nothing; otherwise the sequence is
        /// copied once with ToList.
        /// </summary>
        public UploadMediaForm(IEnumerable<WorkOrderInfo> startUpload) : this()
        {
            StartUploadWorkOrders = startUpload?.ToList();            
        }

        /// <summary>
        /// Column captions are matched against their current text; a caption not listed here is
        /// left as it is.
        /// </summary>
        private void InitializeTranslations()
        {
            masterProjectLbl.Text = Translation.Txt(CLASS_NAME, "masterProjectLbl", "Master project:");
            uploadAllButton.Text = Translation.Txt(CLASS_NAME, "uploadAllButton", "Upload all medias");
            btnUploadLogs.Text = Translation.Txt(CLASS_NAME, "UploadLogs", "Upload logs");
            showUploaded.Text = Translation.Txt(CLASS_NAME, "cbxShowAlreadUploaded", "Show already uploaded");

            foreach (var column in ugProjects.DisplayLayout.Bands[0].Columns)
            {
                switch (column.Header.Caption)
                {
                    case "ProjectName":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "ProjectGridProjectName", "Name");
                        break;
                    case "ProjectDate":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "ProjectGridCreateDate", "Create Date");
                        break;
                    case "ProjectImportDate":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "ProjectGridImportDate", "Upload Date");
                        break;
                    case "PojectSizeGroup":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "ProjectGridSize", "Size");
                        break;
                    case "Actions":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "ProjectGridActions", "Actions");
                        break;
                    case "ProgressStatusText":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "ProjectGridProgressStatus", "Progress status");
                        break;
                    case "Progress":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "ProjectGridProgress", "Progress");
                        break;
                }
            }
        }

        /// <summary>
        /// Order matters: the combo selection fills the grid, UpdateColumnsVisiblitity then sees
        /// those rows, and only then can the start-up uploads find rows to queue. If the user is
        /// not logged in, the form stays empty.
        /// </summary>
        private void EnterpriseSubmitDataForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            if (!EnterpriseWebConnector.Instance.IsLogged)
                return;

            InitializeTranslations();

            RefreshMasterProjects();

            UpdateColumnsVisiblitity();
            
            if (StartUploadAll)
                uploadAll_Click(null, null);

            // A null list makes the comparison false, so nothing is queued.
            if (StartUploadWorkOrders?.Count > 0)
            {
                var projectsToUpload = StartUploadWorkOrders.Select(i => i.ProjectInfo);
                UploadProjects(projectsToUpload);
            }
        }

        #region Master project
        /// <summary>
        /// Marks the last saved master project as checked and selects it, or else the first item.
        /// For example, with items A and B and B saved, B is selected; with nothing saved, A is
        /// selected; with no items the selection is null and the grid stays unbound.
        /// </summary>
        private void RefreshMasterProjects()
        {
            var masterProjects = EnterpriseUserProjectRepository.Execute(ctx => ctx.MasterProjects.ToList());
            var lastSelectedMasterProjectId = EnterpriseUserProjectRepository.Execute(ctx => ctx.LastSelectedMasterProject)?.Id;

            masterProjectComboBox.Items.Clear();

            var items = masterProjects.Select(i =>
            {
                var item = new ValueListItem(i, i.Name);
                item.CheckState = (lastSelectedMasterProjectId == i.Id ? CheckState.Checked : CheckState.Unchecked);
                return item;
            }).ToArray();

            masterProjectComboBox.Items.AddRange(items);

            masterProjectComboBox.SelectedItem = masterProjectComboBox.Items.Cast<ValueListItem>().FirstOrDefault(i => i.CheckState == CheckState.Checked)
                ?? (masterProjectComboBox.Items.Count > 0 ? masterProjectComboBox.Items[0] : null);
        }

        /// <summary>
        /// The choice is saved before the grid reloads, so the next opening preselects it; a
        /// non-MasterProjectInfo or empty selection changes nothing.
        /// </summary>
        private void masterProjectComboBox_SelectionChanged(object sender, EventArgs e)
        {           
            var selectedMasterProject = masterProjectComboBox.SelectedItem?.DataValue as MasterProjectInfo;
            if (selectedMasterProject != null)
            {
                EnterpriseUserProjectRepository.Execute(ctx =>
                {
                    ctx.LastSelectedMasterProject = selectedMasterProject;
                    ctx.SaveChanges();
                });

                RefreshWorkOrders(selectedMasterProject.Id);
            }
        }

        private void RefreshWorkOrders(Guid masterProjectId)
        {
            // Only work orders already on VX are listed, and only when their media upload failed
            // or was canceled, or the work order is on hold or was handed to this form to upload;
            // Uploaded ones join only while the show-uploaded box is ticked.
            _workOrders = EnterpriseUserProjectRepository.Execute(ctx => 
                                          ctx.GetWorkOrdersByMasterProject(masterProjectId).Where(s => 
                                          s.ProjectInfo.IsOnVX
                                          && (s.ProjectInfo.UploadStatus == UploadStatus.Error
                                          || s.ProjectInfo.UploadStatus == UploadStatus.CANCELED
                                          || s.ProjectStatus == EnterpriseProjectStatus.OnHold
                                          || StartUploadWorkOrders?.Any(w => w.Id == s.Id) == true
                                          || (showUploaded.Checked && s.ProjectStatus == EnterpriseProjectStatus.Uploaded)))
                                          .ToList());


            // Sizes are brought up to date for every listed project before binding, so the grid
            // shows current values.
            _workOrders.Select(i => i.ProjectInfo).ToList().ForEach(i => UploadManager.Instance.UpdateProjectSize(i));

            // Replacing the data source rebinds the grid, and InitializeRow then runs for each new
            // row.
            ugProjects.DataSource = new BindingListInvoked<ProjectInfo>(_workOrders.Select(i => i.ProjectInfo).ToList());

            UpdateColumnsVisiblitity();

            // Only rows that pass the grid filter get their status refreshed, after which the
            // filters are reapplied.
            var projectInfos = ugProjects.Rows.GetFilteredInNonGroupByRows().Select(x => (ProjectInfo)x.ListObject).ToList();
            UploadManager.Instance.UpdateProjectStatus(projectInfos);
            ugProjects.DisplayLayout.RefreshFilters();
        }
        #endregion

        /// <summary>
        /// Registered per row in ugProjects_InitializeRow with the row index of that moment; the
        /// property change may be raised on a worker thread, so the refresh is posted to the UI
        /// thread.
        /// </summary>
        private void UpdateCell(string property, int rowIndex)
        {
            // An upload outlives a closed form; its rows then have no grid to refresh.
            if (ugProjects.IsDisposed) return;

            if (ugProjects.InvokeRequired)
            {
                ugProjects.BeginInvoke(new MethodInvoker(() =>
                {
                    ugProjects.Rows?[rowIndex]?.Cells?[property]?.Refresh();
                }));
                return;
            }

            ugProjects.Rows?[rowIndex]?.Cells?[property]?.Refresh();
        }

        #region Upload
        /// <summary>
        /// Hides Progress when no shown row has an upload status other than NONE; an empty grid
        /// hides it too. For example, rows with NONE and NONE hide it, while NONE and UPLOADING
        /// show it.
        /// </summary>
        public void UpdateColumnsVisiblitity()
        {
            var hideProgress = !ugProjects.Rows.GetFilteredInNonGroupByRows().Select(x => (ProjectInfo)x.ListObject).ToList().Any(x => x.UploadStatus != UploadStatus.NONE);
            ugProjects.DisplayLayout.Bands[0].Columns["Progress"].Hidden = hideProgress;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Upload Button
        /// <summary>
        /// Links property changes of the ProjectInfo to this row's cells, then sets the button text
        /// and styling for its current state.
        /// </summary>
        private void ugProjects_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var rowData = e.Row.ListObject as ProjectInfo;
            rowData.AssignPropertyChangedAction(UpdateCell, e.Row.Index);

            var gridRow = e.Row;
            SetUploadButtonText(gridRow);
            UpdateRowApperiance(rowData, gridRow);
        }

        /// <summary>
        /// A null or blank text falls back to the translated default label.
        /// </summary>
        private void SetUploadButtonText(UltraGridRow gridRow, string text = null)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                gridRow.Cells["UploadButton"].Value = text;
                return;
            }

            gridRow.Cells["UploadButton"].Value = Translation.Msg(CLASS_NAME, "GridUploadButton", "Upload Media");
        }

        /// <summary>
        /// The upload button toggles: an idle row is queued, while an UPLOADING or RetrieveUrl row
        /// is taken out of the queue if the manager still allows it.
        /// </summary>
        private void ugProjects_ClickCellButton(object sender, CellEventArgs e)
        {
            var rowData = (ProjectInfo)e.Cell.Row.ListObject;
            _logger.Debug("{0}: ultraGrid1_ClickCellButton: {1}", rowData.ProjectName, e.Cell.Column.Key);

            if (e.Cell.Column.Key == "UploadButton")
            {
                if (rowData.UploadStatus != UploadStatus.UPLOADING && rowData.UploadStatus != UploadStatus.RetrieveUrl)
                {
                    this.LongAction(() =>
                    {
                        EnterpriseUploadManager.Instance.AddWorkOrderToUploadMedias(rowData);
                        UpdateColumnsVisiblitity();
                    }, Translation.Msg(CLASS_NAME, "AddingProjectToUploadQueue", "Adding to queue"));
                    return;
                }
                else
                {
                    // When removal fails, a message is shown and the row status is left unchanged.
                    if (!EnterpriseUploadManager.Instance.RemoveWorkOrderFromQueue(rowData.ProjectId))
                    {
                        VXMessageBox.Show(Translation.Msg(CLASS_NAME, "MessageFailedToRemoveFromQueue", "Sorry, project upload already started"));
                        return;
                    }

                    rowData.UploadError = UploadError.NONE;
                    // RetrieveUrl moves to CANCELLING, and UPLOADING drops back to NONE with its
                    // error cleared.
                    rowData.UploadStatus = rowData.UploadStatus == UploadStatus.RetrieveUrl ? UploadStatus.CANCELLING : UploadStatus.NONE;
                }
            }
        }
 
        /// <summary>
        /// The tooltip shows ProgressErrorText first, else UploadErrorCustomText, and the status
        /// text turns red whenever a tooltip is set. For example, with only a custom text "X", the
        /// tooltip is "X" and the text is red. The upload button is then hidden or relabelled by
        /// status, and a work order whose ProjectStatus is Uploaded always has it hidden.
        /// </summary>
        private void UpdateRowApperiance(ProjectInfo rowData, UltraGridRow gridRow)
        {
            var progressStatusTextCell = gridRow.Cells["ProgressStatusText"];
            progressStatusTextCell.ToolTipText = string.Empty;
            
            if (!string.IsNullOrEmpty(rowData.ProgressErrorText))
            {
                progressStatusTextCell.ToolTipText = rowData.ProgressErrorText;
            }
            else if (!string.IsNullOrEmpty(rowData.UploadErrorCustomText))
            {
                progressStatusTextCell.ToolTipText = rowData.UploadErrorCustomText;
            }

            progressStatusTextCell.Appearance.ForeColor =
                string.IsNullOrEmpty(progressStatusTextCell.ToolTipText)
                    ? System.Drawing.Color.Black
                    : System.Drawing.Color.Red;

            switch (rowData.UploadStatus)
            {
                case UploadStatus.UPLOADING:
                    // Besides styling, this clears the download status on the bound object while
                    // an upload runs.
                    rowData.DownloadStatus = DownloadStatus.NONE;
                    gridRow.Cells["Progress"].Appearance.ForegroundAlpha = Alpha.Transparent;
                    SetUploadButtonText(gridRow, Translation.Msg(CLASS_NAME, "GridButtonCancel", "Cancel"));
                    break;
                case UploadStatus.UPLOADED:
                case UploadStatus.RetrieveUrl:
                case UploadStatus.CANCELLING:
                case UploadStatus.CANCELED:
                    gridRow.Cells["UploadButton"].Hidden = true;
                    break;
                case UploadStatus.Error:
                    {                        
                        gridRow.Cells["UploadButton"].Hidden = true;
                        gridRow.Cells["Progress"].Appearance.ForegroundAlpha = Alpha.UseAlphaLevel;
                    }
                    break;
                default:
                    {
                        gridRow.Cells["UploadButton"].Hidden = false;
                        SetUploadButtonText(gridRow);
                        break;
                    }
            }

            // Lookup is by reference to the bound ProjectInfo; a row with no match keeps the
            // button state set by the switch.
            var workOrder = _workOrders.FirstOrDefault(i => i.ProjectInfo == rowData);
            if (workOrder?.ProjectStatus == EnterpriseProjectStatus.Uploaded)
            {
                gridRow.Cells["UploadButton"].Hidden = true;
            }
        }

        /// <summary>
        /// Reapplies styling after a row's values are committed, so status changes shown in the
        /// grid also change the button and colours.
        /// </summary>
        private void ugProjects_AfterRowUpdate(object sender, RowEventArgs e)
        {
            var rowData = e.Row.ListObject as ProjectInfo;
            var gridRow = e.Row;
            UpdateRowApperiance(rowData, gridRow);
        }

        private void uploadAll_Click(object sender, EventArgs e)
        {
            UploadProjects();
        }
        /// <summary>
        /// With projects null, every shown row not already UPLOADING or RetrieveUrl is queued;
        /// otherwise only those rows whose ProjectId matches. For example, with shown rows P1 idle,
        /// P2 idle and P3 UPLOADING and projects = [P2], only P2 is queued. The query is lazy, so
        /// the loop inside LongAction evaluates it again when the action runs.
        /// </summary>
        private void UploadProjects(IEnumerable<ProjectInfo> projects = null)
        {
            var rowsData = ugProjects.Rows.GetFilteredInNonGroupByRows().Select(x => (ProjectInfo)x.ListObject)
                .Where(row => row.UploadStatus != UploadStatus.UPLOADING && row.UploadStatus != UploadStatus.RetrieveUrl)
                                                                         .Where(i => projects?.Any(p => p.ProjectId == i.ProjectId) ?? true);
            if (!rowsData.Any())
                return;

            this.LongAction(() =>
            {
                foreach (var rowData in rowsData)
                {
                    EnterpriseUploadManager.Instance.AddWorkOrderToUploadMedias(rowData);
                }
                UpdateColumnsVisiblitity();
            }, Translation.Msg(CLASS_NAME, "AddingProjectToUploadQueue", "Adding to queue"));
        }
        #endregion
        /// <summary>
        /// Reloads the list so the Uploaded work orders are added or dropped; nothing happens while
        /// no master project is selected.
        /// </summary>
        private void showUploaded_CheckedChanged(object sender, EventArgs e)
        {
            var masterProject = masterProjectComboBox.SelectedItem?.DataValue as MasterProjectInfo;
            if (masterProject != null)
                RefreshWorkOrders(masterProject.Id);
        }
        #endregion
        #region Upload Logs
        /// <summary>
        /// The logs dialog is modal and is disposed once it closes.
        /// </summary>
        private void btnUploadLogs_Click(object sender, EventArgs e)
        {
            using (var dlg = new UploadLogs())
            {
                dlg.ShowDialog(this);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugProjects;
        private Infragistics.Win.Misc.UltraPanel masterProjectCombo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor masterProjectComboBox;
        private Infragistics.Win.Misc.UltraLabel masterProjectLbl;
        /// <summary>
        /// Stays hidden itself; it serves as the editor component that draws the Progress column
        /// cells.
        /// </summary>
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultraProgressBar1;
        private Infragistics.Win.Misc.UltraButton uploadAllButton;
        /// <summary>
        /// Its DialogResult is OK, so clicking it closes the form when shown modally.
        /// </summary>
        private TORLATIX.Core.UI.ButtonOK buttonOK1;
        private Infragistics.Win.Misc.UltraButton btnUploadLogs;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor showUploaded;

        /// <summary>
        /// Builds the grid band, its columns and the Actions group holding the upload button, and
        /// wires the grid, combo, checkbox, button and Load events used above. The upload-all
        /// button starts hidden and nothing here shows it, so in this form the upload-all path runs
        /// only from the constructor flag in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProjectInfo", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectId");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebProjectId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectName");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CompanyName");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectFolderName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectHistory");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectDate");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectImportDate");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectUpdateDate");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectLastModifiedDate");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectSize");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DiskUsage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebDiskUsage");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectDatabaseType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsOnWeb");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsOnVX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Location");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadStatus");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadStatus");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadingText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgressStatusText");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadError");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadErrorCustomText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DownloadError");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgressErrorText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Progress");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UploadButton", 0);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Actions", 865038532);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("NewGroup0", 865038533);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadMediaForm));
            this.ultraProgressBar1 = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ugProjects = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.masterProjectCombo = new Infragistics.Win.Misc.UltraPanel();
            this.showUploaded = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uploadAllButton = new Infragistics.Win.Misc.UltraButton();
            this.masterProjectLbl = new Infragistics.Win.Misc.UltraLabel();
            this.masterProjectComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnUploadLogs = new Infragistics.Win.Misc.UltraButton();
            this.buttonOK1 = new TORLATIX.Core.UI.ButtonOK();
            ((System.ComponentModel.ISupportInitialize)(this.ugProjects)).BeginInit();
            this.masterProjectCombo.ClientArea.SuspendLayout();
            this.masterProjectCombo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showUploaded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masterProjectComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraProgressBar1
            // 
            appearance1.ForeColor = System.Drawing.Color.ForestGreen;
            this.ultraProgressBar1.FillAppearance = appearance1;
            this.ultraProgressBar1.Location = new System.Drawing.Point(269, 3);
            this.ultraProgressBar1.Name = "ultraProgressBar1";
            this.ultraProgressBar1.Size = new System.Drawing.Size(75, 23);
            this.ultraProgressBar1.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            this.ultraProgressBar1.TabIndex = 4;
            this.ultraProgressBar1.Text = "[Formatted]";
            this.ultraProgressBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraProgressBar1.Visible = false;
            // 
            // ugProjects
            // 
            this.ugProjects.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            ultraGridColumn1.CellAppearance = appearance2;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.MaxWidth = 16;
            ultraGridColumn1.MinWidth = 16;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 22;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Width = 16;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 24;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 5;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(109, 0);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            ultraGridColumn4.CellAppearance = appearance3;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.InitialSortDirection = Infragistics.Win.UltraWinGrid.SortDirection.Ascending;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(229, 31);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 184;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            ultraGridColumn5.CellAppearance = appearance4;
            ultraGridColumn5.Header.VisiblePosition = 11;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 0);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 5;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(109, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn7.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            ultraGridColumn7.CellAppearance = appearance5;
            ultraGridColumn7.Header.VisiblePosition = 14;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.MaxWidth = 48;
            ultraGridColumn7.MinWidth = 48;
            ultraGridColumn7.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn7.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn7.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn7.Width = 48;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance6.TextHAlignAsString = "Center";
            appearance6.TextVAlignAsString = "Middle";
            ultraGridColumn8.CellAppearance = appearance6;
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 3;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(109, 31);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Width = 143;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            ultraGridColumn9.CellAppearance = appearance7;
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(113, 0);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance8.TextHAlignAsString = "Center";
            appearance8.TextVAlignAsString = "Middle";
            ultraGridColumn10.CellAppearance = appearance8;
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            ultraGridColumn11.CellAppearance = appearance9;
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 11;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 31);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            appearance10.TextHAlignAsString = "Center";
            appearance10.TextVAlignAsString = "Middle";
            ultraGridColumn12.CellAppearance = appearance10;
            ultraGridColumn12.Header.VisiblePosition = 8;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(77, 31);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Width = 188;
            ultraGridColumn13.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn13.Header.VisiblePosition = 10;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Header.VisiblePosition = 12;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Header.VisiblePosition = 15;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            appearance11.TextHAlignAsString = "Center";
            appearance11.TextVAlignAsString = "Middle";
            ultraGridColumn16.CellAppearance = appearance11;
            ultraGridColumn16.Header.VisiblePosition = 13;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 20;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            appearance12.TextHAlignAsString = "Center";
            appearance12.TextVAlignAsString = "Middle";
            ultraGridColumn18.CellAppearance = appearance12;
            ultraGridColumn18.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Text;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 21;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance13.TextHAlignAsString = "Center";
            appearance13.TextVAlignAsString = "Middle";
            ultraGridColumn22.CellAppearance = appearance13;
            ultraGridColumn22.Header.VisiblePosition = 20;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(131, 0);
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Header.VisiblePosition = 22;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 23;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 9;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(73, 0);
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.Header.VisiblePosition = 24;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 25;
            ultraGridColumn26.Hidden = true;
            appearance14.TextHAlignAsString = "Center";
            appearance14.TextVAlignAsString = "Middle";
            ultraGridColumn27.CellAppearance = appearance14;
            ultraGridColumn27.EditorComponent = this.ultraProgressBar1;
            ultraGridColumn27.Header.VisiblePosition = 26;
            ultraGridColumn27.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn27.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn27.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(154, 0);
            ultraGridColumn27.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn28.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn28.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn28.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance15.TextHAlignAsString = "Center";
            appearance15.TextVAlignAsString = "Middle";
            ultraGridColumn28.CellAppearance = appearance15;
            ultraGridColumn28.Header.VisiblePosition = 27;
            ultraGridColumn28.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn28.RowLayoutColumnInfo.AllowLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn28.RowLayoutColumnInfo.LabelPosition = Infragistics.Win.UltraWinGrid.LabelPosition.None;
            ultraGridColumn28.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn28.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn28.RowLayoutColumnInfo.ParentGroupIndex = 0;
            ultraGridColumn28.RowLayoutColumnInfo.ParentGroupKey = "Actions";
            ultraGridColumn28.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(76, 0);
            ultraGridColumn28.RowLayoutColumnInfo.SpanX = 4;
            ultraGridColumn28.RowLayoutColumnInfo.SpanY = 3;
            ultraGridColumn28.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
            ultraGridGroup1.Key = "Actions";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup1.RowLayoutGroupInfo.OriginX = 4;
            ultraGridGroup1.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup1.RowLayoutGroupInfo.PreferredCellSize = new System.Drawing.Size(32, 32);
            ultraGridGroup1.RowLayoutGroupInfo.SpanX = 4;
            ultraGridGroup1.RowLayoutGroupInfo.SpanY = 4;
            ultraGridGroup2.Hidden = true;
            ultraGridGroup2.Key = "NewGroup0";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.RowLayoutGroupInfo.OriginX = 8;
            ultraGridGroup2.RowLayoutGroupInfo.OriginY = 0;
            ultraGridGroup2.RowLayoutGroupInfo.SpanX = 2;
            ultraGridGroup2.RowLayoutGroupInfo.SpanY = 4;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.ugProjects.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugProjects.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugProjects.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ugProjects.DisplayLayout.Override.RowAlternateAppearance = appearance16;
            this.ugProjects.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.AppearancesOnly;
            this.ugProjects.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugProjects.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugProjects.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugProjects.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugProjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugProjects.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugProjects.Location = new System.Drawing.Point(10, 93);
            this.ugProjects.Name = "ugProjects";
            this.ugProjects.Size = new System.Drawing.Size(715, 202);
            this.ugProjects.TabIndex = 1;
            this.ugProjects.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugProjects_InitializeRow);
            this.ugProjects.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugProjects_AfterRowUpdate);
            this.ugProjects.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugProjects_ClickCellButton);
            // 
            // masterProjectCombo
            // 
            this.masterProjectCombo.ClientArea.Controls.Add(this.showUploaded);
            this.masterProjectCombo.ClientArea.Controls.Add(this.uploadAllButton);
            this.masterProjectCombo.ClientArea.Controls.Add(this.ultraProgressBar1);
            this.masterProjectCombo.ClientArea.Controls.Add(this.masterProjectLbl);
            this.masterProjectCombo.ClientArea.Controls.Add(this.masterProjectComboBox);
            this.masterProjectCombo.Dock = System.Windows.Forms.DockStyle.Top;
            this.masterProjectCombo.Location = new System.Drawing.Point(10, 10);
            this.masterProjectCombo.Name = "masterProjectCombo";
            this.masterProjectCombo.Size = new System.Drawing.Size(715, 83);
            this.masterProjectCombo.TabIndex = 2;
            // 
            // showUploaded
            // 
            this.showUploaded.Location = new System.Drawing.Point(4, 53);
            this.showUploaded.Name = "showUploaded";
            this.showUploaded.Size = new System.Drawing.Size(205, 20);
            this.showUploaded.TabIndex = 6;
            this.showUploaded.Text = "Show already uploaded";
            this.showUploaded.CheckedChanged += new System.EventHandler(this.showUploaded_CheckedChanged);
            // 
            // uploadAllButton
            // 
            this.uploadAllButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.uploadAllButton.Location = new System.Drawing.Point(554, 21);
            this.uploadAllButton.Name = "uploadAllButton";
            this.uploadAllButton.Size = new System.Drawing.Size(158, 23);
            this.uploadAllButton.TabIndex = 5;
            this.uploadAllButton.Text = "Upload all medias";
            this.uploadAllButton.Visible = false;
            this.uploadAllButton.Click += new System.EventHandler(this.uploadAll_Click);
            // 
            // masterProjectLbl
            // 
            this.masterProjectLbl.Location = new System.Drawing.Point(3, 3);
            this.masterProjectLbl.Name = "masterProjectLbl";
            this.masterProjectLbl.Size = new System.Drawing.Size(206, 17);
            this.masterProjectLbl.TabIndex = 1;
            this.masterProjectLbl.Text = "Master project:";
            // 
            // masterProjectComboBox
            // 
            this.masterProjectComboBox.Location = new System.Drawing.Point(3, 23);
            this.masterProjectComboBox.Name = "masterProjectComboBox";
            this.masterProjectComboBox.Size = new System.Drawing.Size(206, 21);
            this.masterProjectComboBox.TabIndex = 0;
            this.masterProjectComboBox.SelectionChanged += new System.EventHandler(this.masterProjectComboBox_SelectionChanged);
            // 
            // btnUploadLogs
            // 
            this.btnUploadLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUploadLogs.Location = new System.Drawing.Point(10, 339);
            this.btnUploadLogs.Name = "btnUploadLogs";
            this.btnUploadLogs.Size = new System.Drawing.Size(96, 23);
            this.btnUploadLogs.TabIndex = 5;
            this.btnUploadLogs.Text = "Upload logs";
            this.btnUploadLogs.Click += new System.EventHandler(this.btnUploadLogs_Click);
            // 
            // buttonOK1
            // 
            this.buttonOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK1.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK1.Image")));
            this.buttonOK1.Location = new System.Drawing.Point(623, 313);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.Size = new System.Drawing.Size(102, 49);
            this.buttonOK1.TabIndex = 3;
            this.buttonOK1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOK1.UseVisualStyleBackColor = true;
            // 
            // UploadMediaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 375);
            this.Controls.Add(this.btnUploadLogs);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.ugProjects);
            this.Controls.Add(this.masterProjectCombo);
            this.Name = "UploadMediaForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enterprise - Upload Media";
            this.Load += new System.EventHandler(this.EnterpriseSubmitDataForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ugProjects)).EndInit();
            this.masterProjectCombo.ClientArea.ResumeLayout(false);
            this.masterProjectCombo.ClientArea.PerformLayout();
            this.masterProjectCombo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showUploaded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masterProjectComboBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
