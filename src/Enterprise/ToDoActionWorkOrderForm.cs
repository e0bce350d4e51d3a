/*
 * Shows a confirmation dialog for one Enterprise work order. The constructor fills in the name and
 * applies translated texts. When the order's project reports IsOnVX, it also reveals a redownload
 * warning and makes the layout taller. When the form loads, it asks the Enterprise API for the
 * order's details and shows how many sections and nodes remain. The link opens the order in the
 * Enterprise website, while the OK and Cancel buttons only set the dialog result for the caller.
 */
using System;
using TORLATIX.Core.Logs;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using Infragistics.Win.Misc;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    public partial class ToDoActionWorkOrderForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scope key passed to every translation lookup in this form, so each text is looked up
        /// under this full name.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.ToDoActionWorkOrderForm";

        private TORLATIX.Core.Logs.ILogger _logger = TORLATIX.Core.Logs.Logger.Get<ToDoActionWorkOrderForm>(VXComponent.vxComWebIntegration);

        /// <summary>
        /// Work order supplied by the caller; its Name, Id and ProjectInfo are read throughout the
        /// form.
        /// </summary>
        TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model.WorkOrderInfo WorkOrder;

        public ToDoActionWorkOrderForm(TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model.WorkOrderInfo workOrder)
        {
            // Controls must exist before any label is set, and WorkOrder must be assigned before
            // InitializeTranslations, which formats the window title with the order's name.
            InitializeComponent();
            WorkOrder = workOrder;
            lblNameValue.Text = WorkOrder.Name;
            InitializeTranslations();
            UpdateRedownloadHeaderVisibility();
        }

        private void InitializeTranslations()
        {
            Text = Core.Translation.Txt(CLASS_NAME, "WindowTitle", "Enterprise Job - {0}", WorkOrder.Name);
            lblHeader.Text = Core.Translation.Txt(CLASS_NAME, "ToDoHeader", "Taking a job from To Do downloads it to your PC and marks it as In Progress");
            lblRedownload.Text = Core.Translation.Txt(CLASS_NAME, "Redownload", "Downloading the job again will load the Enterprise version of the job. All changes that only exist locally will be lost");
            lblName.Text = Core.Translation.Txt(CLASS_NAME, "NameLabel", "Name:");
            lblSec.Text = Core.Translation.Txt(CLASS_NAME, "PipeLabel", "Pipes:");
            lblNode.Text = Core.Translation.Txt(CLASS_NAME, "NodesLabel", "Nodes:");
            linkWeb.Text = Core.Translation.Txt(CLASS_NAME, "WebLink", "view job in enterprise website");
            lblQuestion.Text = Core.Translation.Txt(CLASS_NAME, "moveToInProgressQuestion", "Move to In Progress?");
        }

        private void linkWeb_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // If the connector config is null, the ?. yields null and string concatenation treats
            // it as empty, leaving only the relative path; for Id 42 the path ends in project/42.
            var workOrdersUrl = WebConnector.Instance._connectorConfig?.ValvaRiaWebPath + "enterprise/#/app/inspection-manager/project/{workOrderId}".Replace("{workOrderId}", WorkOrder.Id.ToString());
            try
            {
                // UseShellExecute hands the URL to the default browser; any failure is logged and
                // reported to the user, never rethrown.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(workOrdersUrl) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                _logger.Exception(ex, "Failed attempt to open website " + workOrdersUrl);
                VXMessageBox.Show(TORLATIX.Core.Translation.Txt(CLASS_NAME, "OpenLinkError", "Unable to open job in enterprise website."));
            }
        }

        /// <summary>
        /// Async void handler: both values show the loading text until the awaited call returns,
        /// and the continuation resumes on the UI thread so labels can be set directly. Any
        /// failure, including a null details object, leaves both values at the unknown text.
        /// </summary>
        private async void ToDoActionWorkOrderForm_Load(object sender, System.EventArgs e)
        {
            lblSecValue.Text = lblNodeValue.Text = TORLATIX.Core.Translation.Txt(CLASS_NAME, "LoadingValue", "loading...");

            try
            {
                var api = new EnterpriseProjectApiService();
                var details = await api.GetWorkOrderDetailsAsync(WorkOrder.Id);

                // Shows the remaining count. Nullable arithmetic makes the difference null if
                // either count is null, which then prints 0; for 12 sections with 5 done it prints
                // 7.
                lblSecValue.Text = string.Format("{0}", (details.SectionsCount - details.SectionsDoneCount) ?? 0);
                lblNodeValue.Text = string.Format("{0}", (details.NodesCount - details.NodesDoneCount) ?? 0);
            }
            catch (Exception ex)
            {
                _logger.Exception(ex, string.Format("Error while fetching details for work order: {0}", WorkOrder.Id));

                lblSecValue.Text = lblNodeValue.Text = TORLATIX.Core.Translation.Txt(CLASS_NAME, "UnknownValue", "none");
            }
        }

        private void UpdateRedownloadHeaderVisibility()
        {
            if (!WorkOrder.ProjectInfo.IsOnVX)
            {
                return;
            }

            lblRedownload.Visible = true;
            // Anchors are cleared while the form grows so the resize does not stretch the panels
            // anchored top and bottom; the saved details anchors are then put back on both panels.
            var existingAnchors = ultraPanelDetails.Anchor;
            ultraPanelDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            ultraPanelButtons.Anchor = System.Windows.Forms.AnchorStyles.None;

            // Every shift uses 30 pixels, the height of the redownload label, so the panels below
            // it move down by exactly the room it takes.
            this.Size = new System.Drawing.Size(Size.Width, Size.Height + 30);
            ultraPanelDetails.Location = new System.Drawing.Point(
                ultraPanelDetails.Location.X, ultraPanelDetails.Location.Y + 30);
            ultraPanelButtons.Location = new System.Drawing.Point(
                ultraPanelButtons.Location.X, ultraPanelButtons.Location.Y + 30);

            ultraPanelDetails.Anchor = existingAnchors;
            ultraPanelButtons.Anchor = existingAnchors;
        }
    }
}
