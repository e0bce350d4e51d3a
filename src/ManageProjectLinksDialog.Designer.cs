namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    using System;
    using System.Windows.Forms;
    using TORLATIX.Core.UI;
    using TORLATIX.Core.UI.MessageDialogs;
    using TORLATIX.ValvaRia.SplashScreen;
    using TORLATIX.ValvaRia.WebIntegration.Model;
    using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
    using TORLATIX.ValvaRia.WebIntegration.WebApi;
    using TORLATIX.Core;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;

    public class ManageProjectLinksDialog : Form
    {
        private const string CLASS_NAME = "TORLATIX.WinCan.WebIntegration.UI.ManageProjectLinksDialog";

        private readonly WebProjectApiService _projectService;

        private readonly ProjectInfo _projectInfo;

        private System.ComponentModel.BindingList<ProjectLink> _links;

        private bool _isDisposed = default;

        public ManageProjectLinksDialog(ProjectInfo projectInfo)
        {
            this.InitializeComponent();
            this._projectInfo = projectInfo;
            this._projectService = new WebProjectApiService();
            this._projectService.OperationFailed += this.ServiceOprerationFailed;
            this.UpdateTranslations();
            this.LoadData();
        }

        private void ServiceOprerationFailed(object sender, ResponseFailedEventArgs e)
        {
            LoadingBoxGateway.Close(false);
            VXMessageBox.Show(this, e.Message);
        }

        public void UpdateTranslations()
        {
            //Dialog header
            this.Text = Translation.Txt(CLASS_NAME, "DialogHeaderText", "Manage project links");

            foreach (UltraGridColumn col in this.ultraGrid1.DisplayLayout.Bands[0].Columns)
            {
                switch (col.Header.Caption)
                {
                    case "EndDate":
                        col.Header.Caption = Translation.Txt(CLASS_NAME, "linksGridEndDate", "Active Till");
                        break;
                    case "ProjectUrl":
                        col.Header.Caption = Translation.Txt(CLASS_NAME, "linksGridProjectUrl", "Custom Url");
                        break;
                    case "OpenLink":
                        col.Header.Caption = Translation.Txt(CLASS_NAME, "linksGridLink", "Link");
                        break;
                    case "SendEmail":
                        col.Header.Caption = Translation.Txt(CLASS_NAME, "linksGridSendLink", "Send Link");
                        break;
                    case "Delete":
                        col.Header.Caption = Translation.Txt(CLASS_NAME, "linksGridDelete", "Delete");
                        break;
                    case "Open":
                        col.Header.Caption = Translation.Txt(CLASS_NAME, "linksGridOpen", "Open");
                        break;
                    case "Copy":
                        col.Header.Caption = Translation.Txt(CLASS_NAME, "linksGridCopy", "Copy");
                        break;
                    case "IsAllowedToDownload":
                        col.Header.Caption = Translation.Txt(CLASS_NAME, "linksIsAllowedToDownload", "Allow Download");
                        break;
                    default:
                        break;
                }
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadData()
        {
            this.LongAction(() =>
            {
                _links = _projectService.GetProjectLinks(_projectInfo.CompanyId,_projectInfo.ProjectId, _projectInfo.WebProjectId) ?? new System.ComponentModel.BindingList<ProjectLink>();
                projectLinkBindingSource.DataSource = _links;
            });
        }

        private void btnAddLink_Click(object sender, EventArgs e)
        {
            this.LongAction(() =>
            {
                var newLink = _projectService.AddProjectLink(_projectInfo.CompanyId, _projectInfo.ProjectId, _projectInfo.WebProjectId);
                if(newLink != null)
                {
                    _links.Add(newLink);
                }
            }, Translation.Txt(CLASS_NAME, "MessageSendingEmail", "Sending Email"));
        }

        private void ultraGrid1_ClickCellButton(object sender, CellEventArgs e)
        {
            UltraGridRow currentRow = e.Cell.Row;
            var row = (ProjectLink)currentRow.ListObject;
            switch (e.Cell.Column.Key)
            {
                case "SendEmail":
                    this.SendEmail(row);
                    break;
                case "Delete":
                    this.DeleteProject((ProjectLink)currentRow.ListObject);
                    break;
                case "Copy":
                    System.Windows.Forms.Clipboard.SetText(currentRow.Cells["OpenLink"].Value.ToString());
                    break;
                case "Open":
                    System.Diagnostics.Process.Start(currentRow.Cells["OpenLink"].Value.ToString());
                    break;
                default:
                    break;
            }
        }

        private void SendEmail(ProjectLink link)
        {
            using (var dialog = new SendProjectLinkDialog())
            {
                dialog.ShowDialog();
                if (dialog.DialogResult != DialogResult.OK)
                    return;

                this.LongAction(() =>
                {
                    _projectService.SendProjectLink(link, dialog.Email, _projectInfo.WebProjectId);
                }, Translation.Txt(CLASS_NAME, "MessageSendingEmail", "Sending Email"));
            }

        }

        private void DeleteProject(ProjectLink row)
        {
            string message = Translation.Txt(CLASS_NAME, "ConfirmMessageBodyDeleteLink", "Are you sure you want to delete project link?");
            string messageHeader = Translation.Txt(CLASS_NAME, "ConfirmMessageHeaderDeleteLink", "Deleting project link?");

            if (VXMessageBox.Show(message, messageHeader, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                bool deleted = false;

                this.LongAction(() =>
                {
                    deleted = _projectService.DeleteProjectLink(_projectInfo.CompanyId, row.ProjectId, row.Id.Value);
                },Translation.Txt(CLASS_NAME, "MessageDeletingLink", "Deleting Link"));

                if (deleted) {
                    _links.Remove(row);
                    ProjectHelper.DeleteUpdateWeblink(_projectInfo.ProjectId);
                }
            }
        }

        private void ultraGrid1_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            ProjectLink rowData = e.Row.ListObject as ProjectLink;
            bool isProjectLinkUnique = true;
            if (string.IsNullOrEmpty(rowData.ProjectUrl))
                return;

            this.LongAction(() =>
            {
                isProjectLinkUnique = _projectService.IsProjectLinkUnique(rowData);
            }, Translation.Txt(CLASS_NAME, "MessageUpdatingData", "Updating data"));

            if (!isProjectLinkUnique)
            {
                VXMessageBox.Show(this, Translation.Txt(CLASS_NAME, "MessageUpdating_ProjectUrlNotUnique", "Project with such a url already exists in the system."));
                e.Cancel = true;
            }
        }

        private void ultraGrid1_AfterRowUpdate(object sender, RowEventArgs e)
        {
            ProjectLink rowData = e.Row.ListObject as ProjectLink;
            
            ProjectLink linkAfterUpdate = new ProjectLink();
            this.LongAction(() =>
            {
                linkAfterUpdate = _projectService.UpdateProjectLink(_projectInfo.CompanyId,rowData);
            }, Translation.Txt(CLASS_NAME, "MessageUpdatingData", "Updating data"));
        }

        private void ultraGrid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9-]");
            if (this.ultraGrid1.ActiveCell?.Column.Key == "ProjectUrl" && r.IsMatch(e.KeyChar.ToString()) && (e.KeyChar != (char)Keys.Back))
                e.Handled = true;
        }

        private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            ProjectLink projectLink = e.Row.ListObject as ProjectLink;
            string projectLinkUrl = string.Empty;

            if (string.IsNullOrEmpty(projectLink.ProjectUrl))
            {
                const string PROJECT_URL = "Project/{projectId:guid}/{linkId:guid}";
                string PROJECT_URL_FILLED = PROJECT_URL.Replace("{projectId:guid}", projectLink.ProjectId.ToString()).Replace("{linkId:guid}", projectLink.Id.ToString());
                projectLinkUrl = $"{WebConnector.Instance.ValvaRiaWebUrl.TrimEnd('/')}/{PROJECT_URL_FILLED}";
            }
            else {
                string PROJECT_URL = "Project/{projectUrl}".Replace("{projectUrl}", projectLink.ProjectUrl);
                projectLinkUrl = $"{WebConnector.Instance.ValvaRiaWebUrl.TrimEnd('/')}/{PROJECT_URL}";
            }

            row.Cells["OpenLink"].Value = projectLinkUrl;
        }

        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;

            if (disposing)
            {
                if (this._projectService != null)
                {
                    this._projectService.OperationFailed -= this.ServiceOprerationFailed;
                }

                this.btnClose.Click -= this.ultraButton1_Click;
                this.btnAddLink.Click -= this.btnAddLink_Click;
                this.ultraGrid1.InitializeRow -= this.ultraGrid1_InitializeRow;
                this.ultraGrid1.AfterRowUpdate -= this.ultraGrid1_AfterRowUpdate;
                this.ultraGrid1.BeforeRowUpdate -= this.ultraGrid1_BeforeRowUpdate;
                this.ultraGrid1.ClickCellButton -= this.ultraGrid1_ClickCellButton;
                this.ultraGrid1.KeyPress -= this.ultraGrid1_KeyPress;

                components?.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageProjectLinksDialog));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProjectLink", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EndDate");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsAllowedToDownload");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProjectUrl");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OpenLink", 0);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SendEmail", 1);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Delete", 2);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Open", 3);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Copy", 4);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAddLink = new Infragistics.Win.Misc.UltraButton();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.projectLinkBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectLinkBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.btnClose);
            this.ultraPanel1.ClientArea.Controls.Add(this.btnAddLink);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 224);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(638, 39);
            this.ultraPanel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(583, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(52, 33);
            this.btnClose.TabIndex = 31;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // btnAddLink
            // 
            appearance15.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.icon_add_24px_purple;
            appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance15.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btnAddLink.Appearance = appearance15;
            this.btnAddLink.ImageSize = new System.Drawing.Size(24, 24);
            this.btnAddLink.Location = new System.Drawing.Point(12, 3);
            this.btnAddLink.Name = "btnAddLink";
            this.btnAddLink.Size = new System.Drawing.Size(34, 34);
            this.btnAddLink.TabIndex = 1;
            this.btnAddLink.Click += new System.EventHandler(this.btnAddLink_Click);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.projectLinkBindingSource;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            ultraGridColumn3.CellAppearance = appearance2;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.NullText = "Unlimited";
            ultraGridColumn3.Width = 145;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 94;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Width = 74;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance9;
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Link;
            ultraGridColumn6.Width = 150;
            ultraGridColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance12.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.project_links_send;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn7.CellAppearance = appearance12;
            appearance13.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.project_links_send1;
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn7.CellButtonAppearance = appearance13;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn7.Width = 76;
            ultraGridColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance6.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.icon_delate_16px_purple;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn8.CellAppearance = appearance6;
            appearance7.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.icon_delate_purple1;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn8.CellButtonAppearance = appearance7;
            ultraGridColumn8.Header.VisiblePosition = 9;
            ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn8.Width = 76;
            ultraGridColumn9.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance8.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.icon_open_file_16px_purple;
            appearance8.TextHAlignAsString = "Center";
            appearance8.TextVAlignAsString = "Middle";
            ultraGridColumn9.CellAppearance = appearance8;
            appearance10.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.project_links_open1;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn9.CellButtonAppearance = appearance10;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn9.Width = 76;
            ultraGridColumn10.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            appearance11.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.icon_copy_16px_purple;
            appearance11.TextHAlignAsString = "Center";
            appearance11.TextVAlignAsString = "Middle";
            ultraGridColumn10.CellAppearance = appearance11;
            appearance14.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.copy1;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn10.CellButtonAppearance = appearance14;
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn10.Width = 76;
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
            ultraGridColumn10});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.ultraGrid1.DisplayLayout.Override.DefaultRowHeight = 30;
            this.ultraGrid1.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(638, 224);
            this.ultraGrid1.TabIndex = 1;
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowUpdate);
            this.ultraGrid1.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ultraGrid1_BeforeRowUpdate);
            this.ultraGrid1.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_ClickCellButton);
            this.ultraGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraGrid1_KeyPress);
            // 
            // projectLinkBindingSource
            // 
            this.projectLinkBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.Model.ProjectLink);
            // 
            // ManageProjectLinksDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 263);
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "ManageProjectLinksDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ManageProjectLinksDialog";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectLinkBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private UltraPanel ultraPanel1;
        private UltraGrid ultraGrid1;
        private UltraButton btnAddLink;
        private BindingSource projectLinkBindingSource;
        private Button btnClose;
    }
}
