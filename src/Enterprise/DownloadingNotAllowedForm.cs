/*
 * A WinForms dialog that tells the user a work order cannot be worked on from this PC, lists the
 * order's event history and links to the order's page on the enterprise website. The constructor
 * builds the controls, stores the work order and then applies translated texts. The grid captions
 * set there depend on the column keys created in InitializeComponent. On Load, the history is
 * fetched asynchronously and bound to the grid; a failed fetch is only logged, so the grid stays
 * empty. Clicking the link opens the browser, and a failure there is logged and reported to the
 * user.
 */
using TORLATIX.Core;
using TORLATIX.Core.Logs;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration.Enterprise;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.Models;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ValvaRia.SharedResources;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    public class DownloadingNotAllowedForm : Form
    {
        /// <summary>
        /// Passed as the first argument to each Translation.Txt call in this class; it is a fixed
        /// literal, so renaming or moving the class does not change it.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.WinCan.WebIntegration.UI.Enterprise.DownloadingNotAllowedForm";
        ILogger _logger = Logger.Get<DownloadingNotAllowedForm>(VXComponent.WebIntegration);

        /// <summary>
        /// Read by the title (Name), the link (Id) and the history load (Id); a null work order
        /// fails at the title in InitializeTranslations.
        /// </summary>
        private WorkOrderInfo WorkOrder;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraLabel lblHeader;
        private TORLATIX.Core.UI.ButtonOK buttonOK1;
        private Infragistics.Win.Misc.UltraLabel lblSubHeader;
        private System.Windows.Forms.PictureBox picWarning;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridLogList;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.LinkLabel linkWeb;
        private Infragistics.Win.Misc.UltraLabel lblFooter;
        private Infragistics.Win.Misc.UltraLabel lblSubFooter;
        private System.Windows.Forms.BindingSource workOrderEventLogModelBindingSource;

        public DownloadingNotAllowedForm(WorkOrderInfo workOrder)
        {
            // Must run first, because the controls and grid columns that the next steps touch are
            // created here.
            InitializeComponent();

            WorkOrder = workOrder;
            // Replaces the image the designer code assigned.
            picWarning.Image = Resources.Icon128x128("general-exclamation");

            // Must follow the assignment of WorkOrder, since the title reads WorkOrder.Name.
            InitializeTranslations();
        }
        
        private void InitializeTranslations()
        {          
            this.Text = Translation.Txt(CLASS_NAME, "formWindowTitle", "Enterprise Job - {0}", WorkOrder.Name);

            lblHeader.Text = Translation.Txt(CLASS_NAME, "lblHeader", "This project has been downloaded to another PC and moved out of the To-Do list.");
            lblSubHeader.Text = Translation.Txt(CLASS_NAME, "lblSubHeader", "It is not available to work on this PC.");
            linkWeb.Text = Translation.Txt(CLASS_NAME, "linkWebLink", "view job in enterprise website");
            lblFooter.Text = Translation.Txt(CLASS_NAME, "lblFooter", "To download for inspection, the project must reset into To-Do.");
            lblSubFooter.Text = Translation.Txt(CLASS_NAME, "lblSubFooter", "To reset, use the VX desktop holding the project or the Enterprise website.");

            // Each key must match a column added to the band in InitializeComponent, or this
            // lookup fails.
            gridLogList.DisplayLayout.Bands[0].Columns["User"].Header.Caption = Translation.Txt(CLASS_NAME, "gridColumnUser", "User");
            gridLogList.DisplayLayout.Bands[0].Columns["Date"].Header.Caption = Translation.Txt(CLASS_NAME, "gridColumnDate", "Date");
            gridLogList.DisplayLayout.Bands[0].Columns["Status"].Header.Caption = Translation.Txt(CLASS_NAME, "gridColumnStatus", "Status");
            gridLogList.DisplayLayout.Bands[0].Columns["Source"].Header.Caption = Translation.Txt(CLASS_NAME, "gridColumnSource", "Source");
            gridLogList.DisplayLayout.Bands[0].Columns["PC"].Header.Caption = Translation.Txt(CLASS_NAME, "gridColumnPC", "PC");
        }

        private void linkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Replace acts on the literal before concatenation, so only the path part is
            // rewritten. ValvaRiaWebPath must end with a slash: for Id 42 the result ends in
            // "inspection-manager/project/42". If the config is null, the prefix is empty and the
            // URL is only the relative path.
            var url = WebConnector.Instance._connectorConfig?.ValvaRiaWebPath + "enterprise/#/app/inspection-manager/project/{workOrderId}".Replace("{workOrderId}", WorkOrder.Id.ToString());
            try
            {
                // UseShellExecute lets the operating system open the URL in the default browser
                // instead of treating it as an executable path.
                System.Diagnostics.Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                _logger.Exception(ex, $"Failed attempt to open website {url}");
                // The exception is not rethrown; the user sees only this message.
                VXMessageBox.Show(Translation.Txt(CLASS_NAME, "OpenLinkError", "Unable to open job in enterprise website."));
            }
        }

        /// <summary>
        /// Being async void, the handler returns at the await and the form shows before the data
        /// arrives. All exceptions must be caught inside, because none can reach a caller.
        /// </summary>
        private async void ToDoActionWorkOrderForm_Load(object sender, EventArgs e)
        {
            try
            {
                var enterpriseService = new EnterpriseProjectApiService();
                var eventLogData = await enterpriseService.GetWorkOrderHistoryAsync(WorkOrder.Id);

                // Replaces the designer's binding source with a plain list. String interpolation
                // turns any Source or Status value into text, and a null becomes an empty string.
                gridLogList.DataSource = eventLogData.Select(h => new WorkOrderEventLogModel()
                {
                    User = h.UserName,
                    Date = h.Date,
                    Source = $"{h.Source}",
                    PC = h.TruckName,
                    Status = $"{h.Status}"
                }).ToList();

                gridLogList.Refresh();
            }
            catch (Exception ex)
            {
                // Only logged; the user gets no message and the grid stays empty.
                _logger.Exception(ex, $"Error while fetching work order logs: {WorkOrder.Id}");              
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components holds the binding source created in InitializeComponent.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The PC column is created with an ascending sort indicator. Header clicks allow
        /// multi-column sorting, and every cell is read-only through NoEdit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("WorkOrderEventLogModel", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("User");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Source");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PC", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadingNotAllowedForm));
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.lblSubHeader = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeader = new Infragistics.Win.Misc.UltraLabel();
            this.gridLogList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.linkWeb = new System.Windows.Forms.LinkLabel();
            this.lblFooter = new Infragistics.Win.Misc.UltraLabel();
            this.lblSubFooter = new Infragistics.Win.Misc.UltraLabel();
            this.buttonOK1 = new TORLATIX.Core.UI.ButtonOK();
            this.workOrderEventLogModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLogList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workOrderEventLogModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // picWarning
            // 
            this.picWarning.Image = global::TORLATIX.ValvaRia.WebIntegration.UI.Properties.Resources.appearance19_Image;
            this.picWarning.Location = new System.Drawing.Point(21, 20);
            this.picWarning.Margin = new System.Windows.Forms.Padding(4);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(70, 70);
            this.picWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picWarning.TabIndex = 0;
            this.picWarning.TabStop = false;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.lblSubHeader);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblHeader);
            this.ultraPanel2.Location = new System.Drawing.Point(99, 16);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(469, 83);
            this.ultraPanel2.TabIndex = 2;
            // 
            // lblSubHeader
            // 
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.lblSubHeader.Appearance = appearance1;
            this.lblSubHeader.Location = new System.Drawing.Point(0, 53);
            this.lblSubHeader.Margin = new System.Windows.Forms.Padding(4);
            this.lblSubHeader.Name = "lblSubHeader";
            this.lblSubHeader.Size = new System.Drawing.Size(263, 30);
            this.lblSubHeader.TabIndex = 4;
            this.lblSubHeader.Text = "It is not available to work on this PC";
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeader.Location = new System.Drawing.Point(0, 4);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(4);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(465, 46);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "This project has been downloaded to another PC and moved out of the To-Do list.";
            // 
            // gridLogList
            // 
            this.gridLogList.DataSource = this.workOrderEventLogModelBindingSource;
            this.gridLogList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn1.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn1.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.SingleSummaryBasedOnDataType;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.AutoEditMode = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 114;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 117;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 109;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 98;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 107;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            ultraGridBand1.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridLogList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridLogList.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogList.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLogList.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLogList.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLogList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridLogList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridLogList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridLogList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridLogList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridLogList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLogList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridLogList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLogList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.gridLogList.Location = new System.Drawing.Point(3, 19);
            this.gridLogList.Name = "gridLogList";
            this.gridLogList.Size = new System.Drawing.Size(547, 199);
            this.gridLogList.TabIndex = 6;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.gridLogList);
            this.ultraGroupBox1.Location = new System.Drawing.Point(16, 106);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(553, 221);
            this.ultraGroupBox1.TabIndex = 6;
            this.ultraGroupBox1.Text = "Job Event Log";
            // 
            // linkWeb
            // 
            this.linkWeb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkWeb.AutoSize = true;
            this.linkWeb.Location = new System.Drawing.Point(13, 428);
            this.linkWeb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkWeb.Name = "linkWeb";
            this.linkWeb.Size = new System.Drawing.Size(182, 16);
            this.linkWeb.TabIndex = 8;
            this.linkWeb.TabStop = true;
            this.linkWeb.Text = "view job in enterprise website";
            this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeb_LinkClicked);
            // 
            // lblFooter
            // 
            this.lblFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFooter.Location = new System.Drawing.Point(16, 333);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(441, 37);
            this.lblFooter.TabIndex = 9;
            this.lblFooter.Text = "To download for inspection, the project must reset into To-Do.";
            // 
            // lblSubFooter
            // 
            this.lblSubFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubFooter.Location = new System.Drawing.Point(17, 375);
            this.lblSubFooter.Name = "lblSubFooter";
            this.lblSubFooter.Size = new System.Drawing.Size(412, 50);
            this.lblSubFooter.TabIndex = 10;
            this.lblSubFooter.Text = "To reset, use the VX desktop holding the project or the Enterprise website.";
            // 
            // buttonOK1
            // 
            this.buttonOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK1.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK1.Image")));
            this.buttonOK1.Location = new System.Drawing.Point(436, 390);
            this.buttonOK1.Margin = new System.Windows.Forms.Padding(4);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.Size = new System.Drawing.Size(133, 55);
            this.buttonOK1.TabIndex = 3;
            this.buttonOK1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOK1.UseVisualStyleBackColor = true;
            // 
            // workOrderEventLogModelBindingSource
            // 
            this.workOrderEventLogModelBindingSource.DataSource = typeof(TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.Models.WorkOrderEventLogModel);
            // 
            // DownloadingNotAllowedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 461);
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.lblSubFooter);
            this.Controls.Add(this.lblFooter);
            this.Controls.Add(this.linkWeb);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.ultraPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "DownloadWorkOrderNotAllowedForm";
            this.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enterprise Job - New Workorder";
            this.Load += new System.EventHandler(this.ToDoActionWorkOrderForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLogList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workOrderEventLogModelBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
