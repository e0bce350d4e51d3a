/*
 * Shows a fixed dialog with one work order's creation date, status and last local change, plus two
 * read-only grids listing its sections and nodes with each one's latest inspection date. The
 * constructor builds the controls, then InitializeTranslations adds grid columns and fills the
 * labels, then LoadData binds the grids. LoadData takes its rows from a locally registered
 * project's SQL Server database when one matches the work order's ProjectId. Otherwise, if the
 * work order has a company id, it takes them from the enterprise web API, and with neither source
 * both grids stay empty. Clicking the link label opens the work order's page in the web
 * application through the shell.
 */
using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.ValvaRia.Business;
using TORLATIX.ValvaRia.Data.EF;
using TORLATIX.ValvaRia.Data.Interfaces;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.Models;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    public class ProjectDetailsForm : Form
    {
        /// <summary>
        /// Scope key passed to every Translation.Txt call; the third argument of each call is the
        /// fallback text.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.WinCan.WebIntegration.UI.Enterprise.ProjectDetailsForm";

        /// <summary>
        /// Set once in the constructor and read by the label setup, by LoadData and by the link
        /// handler.
        /// </summary>
        private WorkOrderInfo WorkOrder;
        /// <summary>
        /// Bound to sectionGrid; stays null when LoadData finds no data source.
        /// </summary>
        private List<SimplySectionModel> SectionList { get; set; }
        private List<SimplyNodeModel> NodeList { get; set; }

        private IContainer components = null;
        private Infragistics.Win.Misc.UltraLabel lblTitle;
        private ButtonCancel buttonCancel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabPanel;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage sectionTabPanel;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private DataGridView sectionGrid;
        private DataGridView nodeGrid;
        private Infragistics.Win.Misc.UltraLabel lblCreationDate;
        private Infragistics.Win.Misc.UltraLabel lblCreationDateValue;
        private Infragistics.Win.Misc.UltraLabel lblStatusValue;
        private Infragistics.Win.Misc.UltraLabel lblStatus;
        private Infragistics.Win.Misc.UltraLabel lblLastModifiedValue;
        private Infragistics.Win.Misc.UltraLabel lblLastModified;
        private Infragistics.Win.Misc.UltraLabel lblPojectUrl;

        public ProjectDetailsForm(WorkOrderInfo workOrder)
        {
            InitializeComponent();
            WorkOrder = workOrder;
            // Must run after InitializeComponent, because the grids and labels must already exist,
            // and after WorkOrder is set, because it reads the work order.
            InitializeTranslations();
            // The columns added just before this call map to the model properties through
            // DataPropertyName when LoadData sets each DataSource.
            LoadData();
        }

        private void InitializeTranslations()
        {
            // Both grids share this one header text for their inspection date column.
            var previousInspectionDateTxt = Translation.Txt(CLASS_NAME, "previousInspectionDate", "PREVIOUS INSP. DATE");
            sectionGrid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "SectionId", DataPropertyName = "SectionId", HeaderText = Translation.Txt(CLASS_NAME, "SectionId", "Section Id") });
            sectionGrid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "SectionPreviousInspectionDate", DataPropertyName = "SectionPreviousInspectionDate", HeaderText = previousInspectionDateTxt });
            nodeGrid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "NodeId", DataPropertyName = "NodeId", HeaderText = Translation.Txt(CLASS_NAME, "NodeId", "Node Id") });
            nodeGrid.Columns.Add(new DataGridViewTextBoxColumn() { Name = "NodePreviousInspectionDate", DataPropertyName = "NodePreviousInspectionDate", HeaderText = previousInspectionDateTxt });


            this.lblTitle.Text = Translation.Txt(CLASS_NAME, "ProjectDetails", "Project details") +" " + this.WorkOrder.Name;
            this.Text = this.lblTitle.Text;

            this.lblCreationDate.Text= Translation.Txt(CLASS_NAME, "CreationDate", "Creation date:");
            // A null project date leaves the value label empty instead of throwing.
            this.lblCreationDateValue.Text = this.WorkOrder.ProjectInfo.ProjectDate?.ToString() ?? string.Empty;
            this.lblStatus.Text = Translation.Txt(CLASS_NAME, "Status", "Status:");
            this.lblStatusValue.Text = this.WorkOrder.ProjectStatus.ToString();
            this.lblLastModified.Text = Translation.Txt(CLASS_NAME, "LastModifiedDate", "Last modified date:");
            this.lblLastModifiedValue.Text = this.WorkOrder.ProjectInfo.ProjectLastLocalModifiedDateTime?.ToString() ?? string.Empty;
            this.lblPojectUrl.Text= Translation.Txt(CLASS_NAME, "WorkOrderUrl", "Show work order in web enterprise");
        }

        private IEnumerable<PROJDIR> ExistingVXProjects()
        {
            // ToList loads every PROJDIR row first, so IsProjectAvailable filters in memory rather
            // than in the query.
            return TORLATIXCommon.Application.Environment.SystemDatabase.Entity.PROJDIR.ToList().Where(VXProjectHelper.IsProjectAvailable).ToList();
        }
        private void LoadData()
        {
            // Takes the first available project whose PDIR_PK equals the work order's ProjectId;
            // null means no local copy is registered.
            PROJDIR _vxProject = (from i in this.ExistingVXProjects() where i.PDIR_PK == this.WorkOrder.ProjectId select i).FirstOrDefault();
            if (_vxProject == null)
            {
                if (this.WorkOrder.CompanyId.HasValue)
                {
                    // Task.Run puts the API call on the thread pool, and reading Result below
                    // blocks the UI thread until it finishes; a failed call surfaces from Result
                    // as an AggregateException.
                    var sectionReviewDtos = Task.Run<List<SectionReviewDto>>(async () => await new EnterpriseProjectApiService().GetSectionsReviewAsync(WorkOrder.ProjectId, WorkOrder.CompanyId.Value));
                    // Each review row becomes a grid row whose key and inspection date are turned
                    // into strings.
                    SectionList = sectionReviewDtos != null ? sectionReviewDtos.Result.Select(s => new SimplySectionModel
                    {
                        SectionId = s.Key.ToString(),
                        SectionPreviousInspectionDate = s.InspectionDate.ToString() ?? "",
                    }).ToList() : null;
                    this.sectionGrid.DataSource = SectionList;
                    var nodeReviewDtos = Task.Run<List<NodeReviewDto>>(async () => await new EnterpriseProjectApiService().GetNodesReviewAsync(WorkOrder.ProjectId, WorkOrder.CompanyId.Value));
                    NodeList = nodeReviewDtos != null ? nodeReviewDtos.Result.Select(n => new SimplyNodeModel
                    {
                        NodeId = n.Key.ToString(),
                        NodePreviousInspectionDate = n.InspectionDate.ToString() ?? "",
                    }).ToList() : null;
                    this.nodeGrid.DataSource = NodeList;
                }
                // Returning here skips the local database branch whether or not the API was
                // queried.
                return;
            }
            // Opens the project's own database from the server and database name stored in its
            // PDIR row; the using block disposes that connection once both lists are loaded.
            using (UserDatabase userDatabase = new UserDatabase(new TORLATIX.Data.DataConnector(new TORLATIX.Data.DataConnector(TORLATIX.Data.DatabaseType.SqlServer, _vxProject.PDIR_ServerOrPath, _vxProject.PDIR_Database, null, null, false, false, null), "WCUSER", true), false))
            {
                userDatabase.ExecuteAction((ctx) =>
                {
                    // Rows with OBJ_Deleted set are excluded, and ToList runs the query before
                    // Select, so GetLastInspectionDate works on the loaded entities.
                    SectionList = ctx.SECTION.Where(i => i.OBJ_Deleted == null).ToList().Select(s =>
                        new SimplySectionModel
                        {
                            SectionId = s.OBJ_Key,
                            SectionPreviousInspectionDate = GetLastInspectionDate(s.Inspections)
                        }).ToList();
                    this.sectionGrid.DataSource = SectionList;
                    // Nodes use the same deleted filter and the same date projection as sections.
                    NodeList = ctx.NODE.Where(i => i.OBJ_Deleted == null).ToList().Select(s =>
                        new SimplyNodeModel
                        {
                            NodeId = s.OBJ_Key,
                            NodePreviousInspectionDate = GetLastInspectionDate(s.Inspections)
                        }).ToList();
                    this.nodeGrid.DataSource = NodeList;
                });
            }
        }
        /// <summary>
        /// Returns the start date of the newest non-deleted inspection, ordered by date and then by
        /// time. For example, of two live inspections on the same date, the later start time wins,
        /// but only its date is shown. A null list, or one whose inspections are all deleted, gives
        /// an empty string.
        /// </summary>
        private string GetLastInspectionDate(IEnumerable<IObjectInspection> inspections)
        {
            return inspections?.Where(x => !x.INS_Deleted.HasValue)
                      .OrderByDescending(x => x.INS_StartDate)
                      .ThenByDescending(x => x.INS_StartTime)
                      .FirstOrDefault()?.INS_StartDate.ToString() ?? "";
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void lblPojectUrl_Click(object sender, EventArgs e)
        {
            // The configured web path is followed by the route with the work order Id in place of
            // the placeholder; a null config adds nothing before the route.
            string url = WebConnector.Instance._connectorConfig?.ValvaRiaWebPath + "enterprise/#/app/inspection-manager/project/{workOrderId}".Replace("{workOrderId}", WorkOrder.Id.ToString());
            // UseShellExecute hands the URL to the shell, which opens it in the default browser.
            System.Diagnostics.Process.Start(new ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, not on
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectDetailsForm));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.sectionGrid = new DataGridView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.nodeGrid = new DataGridView();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.buttonCancel1 = new ButtonCancel();
            this.tabPanel = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.sectionTabPanel = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.lblCreationDate = new Infragistics.Win.Misc.UltraLabel();
            this.lblCreationDateValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblStatusValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblStatus = new Infragistics.Win.Misc.UltraLabel();
            this.lblLastModifiedValue = new Infragistics.Win.Misc.UltraLabel();
            this.lblLastModified = new Infragistics.Win.Misc.UltraLabel();
            this.lblPojectUrl = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1.SuspendLayout();
            ((ISupportInitialize)this.sectionGrid).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((ISupportInitialize)this.nodeGrid).BeginInit();
            ((ISupportInitialize)this.tabPanel).BeginInit();
            this.tabPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add((Control)this.sectionGrid);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(555, 224);
            // 
            // sectionGrid
            // 
            this.sectionGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.sectionGrid.BackgroundColor = SystemColors.ButtonHighlight;
            this.sectionGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sectionGrid.Dock = DockStyle.Fill;
            this.sectionGrid.GridColor = SystemColors.AppWorkspace;
            this.sectionGrid.Location = new System.Drawing.Point(0, 0);
            this.sectionGrid.Name = "sectionGrid";
            this.sectionGrid.ReadOnly = true;
            this.sectionGrid.RowTemplate.Height = 24;
            this.sectionGrid.Size = new System.Drawing.Size(555, 224);
            this.sectionGrid.TabIndex = 1;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add((Control)this.nodeGrid);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(555, 224);
            // 
            // nodeGrid
            // 
            this.nodeGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.nodeGrid.BackgroundColor = SystemColors.ButtonHighlight;
            this.nodeGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.nodeGrid.Dock = DockStyle.Fill;
            this.nodeGrid.GridColor = SystemColors.AppWorkspace;
            this.nodeGrid.Location = new System.Drawing.Point(0, 0);
            this.nodeGrid.Name = "nodeGrid";
            this.nodeGrid.ReadOnly = true;
            this.nodeGrid.RowTemplate.Height = 24;
            this.nodeGrid.Size = new System.Drawing.Size(555, 224);
            this.nodeGrid.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Cursor = Cursors.Default;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTitle.Location = new System.Drawing.Point(16, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(516, 23);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Project details";
            // 
            // buttonCancel1
            // 
            this.buttonCancel1.DialogResult = DialogResult.Cancel;
            this.buttonCancel1.Image = (Image)resources.GetObject("buttonCancel1.Image");
            this.buttonCancel1.Location = new System.Drawing.Point(436, 411);
            this.buttonCancel1.Name = "buttonCancel1";
            this.buttonCancel1.Size = new System.Drawing.Size(139, 48);
            this.buttonCancel1.TabIndex = 1;
            this.buttonCancel1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonCancel1.UseVisualStyleBackColor = true;
            // 
            // tabPanel
            // 
            this.tabPanel.Controls.Add((Control)this.sectionTabPanel);
            this.tabPanel.Controls.Add((Control)this.ultraTabPageControl1);
            this.tabPanel.Controls.Add((Control)this.ultraTabPageControl2);
            this.tabPanel.Location = new System.Drawing.Point(16, 154);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.SharedControlsPage = this.sectionTabPanel;
            this.tabPanel.Size = new System.Drawing.Size(559, 251);
            this.tabPanel.TabIndex = 2;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Sections";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Nodes";
            this.tabPanel.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // sectionTabPanel
            // 
            this.sectionTabPanel.Location = new System.Drawing.Point(-10000, -10000);
            this.sectionTabPanel.Name = "sectionTabPanel";
            this.sectionTabPanel.Size = new System.Drawing.Size(555, 224);
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Location = new System.Drawing.Point(17, 44);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(233, 23);
            this.lblCreationDate.TabIndex = 3;
            // 
            // lblCreationDateValue
            // 
            this.lblCreationDateValue.Location = new System.Drawing.Point(270, 44);
            this.lblCreationDateValue.Name = "lblCreationDateValue";
            this.lblCreationDateValue.Size = new System.Drawing.Size(339, 23);
            this.lblCreationDateValue.TabIndex = 4;
            // 
            // lblStatusValue
            // 
            this.lblStatusValue.Location = new System.Drawing.Point(270, 73);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new System.Drawing.Size(350, 23);
            this.lblStatusValue.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(16, 73);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(234, 23);
            this.lblStatus.TabIndex = 5;
            // 
            // lblLastModifiedValue
            // 
            this.lblLastModifiedValue.Location = new System.Drawing.Point(270, 102);
            this.lblLastModifiedValue.Name = "lblLastModifiedValue";
            this.lblLastModifiedValue.Size = new System.Drawing.Size(302, 23);
            this.lblLastModifiedValue.TabIndex = 8;
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(16, 102);
            this.lblLastModified.Name = "lblLastModified";
            this.lblLastModified.Size = new System.Drawing.Size(234, 23);
            this.lblLastModified.TabIndex = 7;
            // 
            // lblPojectUrl
            // 
            appearance19.ForeColor = Color.Blue;
            this.lblPojectUrl.Appearance = appearance19;
            this.lblPojectUrl.Cursor = Cursors.Hand;
            this.lblPojectUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPojectUrl.Location = new System.Drawing.Point(16, 131);
            this.lblPojectUrl.Name = "lblPojectUrl";
            this.lblPojectUrl.Size = new System.Drawing.Size(516, 23);
            this.lblPojectUrl.TabIndex = 9;
            this.lblPojectUrl.Click += new System.EventHandler(this.lblPojectUrl_Click);
            // 
            // ProjectDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 474);
            this.Controls.Add((Control)this.lblPojectUrl);
            this.Controls.Add((Control)this.lblLastModifiedValue);
            this.Controls.Add((Control)this.lblLastModified);
            this.Controls.Add((Control)this.lblStatusValue);
            this.Controls.Add((Control)this.lblStatus);
            this.Controls.Add((Control)this.lblCreationDateValue);
            this.Controls.Add((Control)this.lblCreationDate);
            this.Controls.Add((Control)this.tabPanel);
            this.Controls.Add((Control)this.buttonCancel1);
            this.Controls.Add((Control)this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 435);
            this.Name = "ProjectDetailsForm";
            this.Padding = new Padding(13, 12, 13, 12);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Project details";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((ISupportInitialize)this.sectionGrid).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((ISupportInitialize)this.nodeGrid).EndInit();
            ((ISupportInitialize)this.tabPanel).EndInit();
            this.tabPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
