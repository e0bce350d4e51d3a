/*
 * Hosts the web integration control in a borderless dialog that is used to run web backup and
 * restore. If a login already exists, Backup starts on a worker thread at once; otherwise it
 * starts after login inside the modal dialog. BackupToWeb wraps the service call in a loading box
 * and reports the outcome. Restore opens the dialog on the restore tab.
 */
using TORLATIX.Core;
using TORLATIX.Core.Logs;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.UI;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using System;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public partial class WebSettingsForm : DialogBase
    {
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI";
        private readonly ILogger _logger = Logger.Get<WebProjectsOverviewControl>(VXComponent.WebIntegration);

        public WebSettingsForm() : base()
        {
            InitializeComponent();
            this.Title = Translation.Txt(CLASS_NAME, "WebSettings", "Web settings");
        }

        public void Backup()
        {
            if (WebConnector.Instance.IsLogged)
            {
                System.Threading.Tasks.Task.Run(() => BackupToWeb());
                return;
            }

            // This is set before ShowDialog, which blocks until the dialog closes; setting
            // DialogResult closes the modal dialog once login succeeds.
            this.webIntegrationControl1.AfterLogin = (sender, args) =>
            {
                this.DialogResult = DialogResult.Cancel;
                System.Threading.Tasks.Task.Run(() => BackupToWeb());
            };

            this.ShowDialog();
        }

        private void BackupToWeb()
        {
            System.Threading.Tasks.Task backup;
            try
            {
                // The loading box is parented to the first open form, because this dialog may be
                // closing or may never have been shown.
                LoadingBoxGateway.Show(Application.OpenForms[0], Translation.Txt(CLASS_NAME, "BackupInProgress", "Backup in progress"), 0);
                backup = new WebBackupApiService().BackupToWeb(true);
                backup.ContinueWith((task) =>
                {
                    // A failed backup is logged here and shown to the user below.
                    if (task.Status == System.Threading.Tasks.TaskStatus.Faulted)
                    {
                        _logger.Exception(task.Exception, String.Empty);
                    }
                });
            }
            finally
            {
                // This runs even if starting the backup throws, so the loading box never stays
                // open; in that case the message below is skipped.
                LoadingBoxGateway.Close(false);
            }

            // The backup has run on this thread; a failed one shows the service's message instead.
            VXMessageBox.Show(backup.IsFaulted ? backup.Exception.InnerException.Message : Translation.Txt(CLASS_NAME, "BackupFinished", "Backup finished"));
        }

        public void Restore()
        {
            // The tab is chosen before ShowDialog so the dialog opens on the restore page.
            this.webIntegrationControl1.SetActiveTab((int)WebTab.RestoreWeb);

            this.ShowDialog();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
