/*
 * Shows the Enterprise upload queue log entries in a read-only grid with the last entry at the
 * top, loaded once when the dialog is built.
 */
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish;
using System;
using System.Linq;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    public partial class UploadLogs : System.Windows.Forms.Form
    {
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.UploadLogs";

        public UploadLogs()
        {
            InitializeComponent();
            InitializeTranslations();
            LoadData();
        }
        private void InitializeTranslations()
        {
            this.grLogs.ColumnHeadersVisible = false; 
            this.Text = Core.Translation.Txt(CLASS_NAME, "UploadLogs", "Upload logs");
        }

        private void LoadData()
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

            // Copies the shared log list before reversing it, so the static source keeps its own
            // order.
            list.AddRange(EnterpriseUploadManager.WorkOrderQueueLogs);
            list.Reverse();

            // Each string is wrapped in an object with a logFragment property because the grid
            // binds to properties; binding plain strings would show only their Length.
            this.grLogs.DataSource = list.Select(x => new { logFragment = x }).ToList();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
