/*
 * Shows a loading panel until the login state is known, then shows the projects overview for a
 * logged-in user or hides it otherwise. Each refresh runs one task chain: a background access to
 * WebConnector.Instance, a UI-thread pass that picks the visible controls, a LongRunning step
 * without the UI scheduler that prepares uploads, and a UI-thread pass that updates the overview.
 * The chain starts from the constructor, UpdateUiUsingProjectId, UploadMiraculixProject and the
 * login and logout events, and the events end by closing the form. Fields carry the upload id and
 * the Miraculix file path between the chain steps, and a TaskCompletionSource lets callers await a
 * login.
 */
using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public partial class WebProjectManageForm : Form
    {
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.WebProjectManageForm";

        private bool m_disposed = false;

        /// <summary>
        /// Optional project to upload. It is set before each chain starts and read by the two later
        /// logged-in steps, and null is passed on to the overview control as it is.
        /// </summary>
        private Guid? m_projectToUploadId;

        /// <summary>
        /// Set by UploadMiraculixProject and cleared by the next logged-in UI pass, so the file
        /// dialog opens only once per request.
        /// </summary>
        [Obsolete("This is only for tests - to be removed later and all related Miraculix stuff")]
        private bool m_uploadMiraculixProject = false;
        /// <summary>
        /// Path chosen in the UI step, then used and cleared by the later non-UI step. Null or
        /// empty means there is nothing to upload.
        /// </summary>
        [Obsolete("This is only for tests - to be removed later and all related Miraculix stuff")]
        private string m_importProjectFilePath;

        /// <summary>
        /// Every UntilLoggedIn caller shares this source until it finishes. A login sets its
        /// result, and closing the form cancels it.
        /// </summary>
        private TaskCompletionSource<object> m_loginCompletionSource;

        public WebProjectManageForm(Guid? projectToUploadId = null)
        {
            InitializeComponent();

            Icon = VxIconProvider.GetIcon();

            // In the designer the constructor stops here, so design time never reaches the
            // translations, the task chain, the event subscriptions or WebConnector.
            if (DesignMode || LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            UpdateTranslations();
            webProjectsOverviewControl.Visible = false;

            UpdateUiUsingProjectId(projectToUploadId);

            // Both events use one handler. Dispose removes them again, because
            // WebConnector.Instance would otherwise keep a reference to this form.
            WebConnector.Instance.LoggedIn += LoggedStatusChanged;
            WebConnector.Instance.LoggedOut += LoggedStatusChanged;
        }

        public void UpdateUiUsingProjectId(Guid? projectToUploadId)
        {
            // Stored before the chain starts, because the later steps read this field rather than
            // the argument.
            m_projectToUploadId = projectToUploadId;
            // Set UI
            TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // The first task only touches WebConnector.Instance off the UI thread, so any slow
            // first access to it does not block the form. Each step first waits on the step before
            // it, so a step that threw stops the steps after it, and the last one shows its error.
            Task.Factory.StartNew(() =>
            {
                return WebConnector.Instance;
            }).ContinueWith((x) => { x.Wait(); UpdateVisibleControles(); }, scheduler)
                .ContinueWith((x) => { x.Wait(); DoAdditionalActions(); }, TaskContinuationOptions.LongRunning)
                .ContinueWith((x) => { x.Wait(); UpdateControlsAfterAdditionalActions(); }, scheduler)
                .ContinueWith((x) => { if (x.IsFaulted) VXMessageBox.Show(this, x.Exception.GetBaseException().Message); }, scheduler);
        }

        public void UpdateProjectsOverviewControl()
        {
            // The overview is visible only after UpdateVisibleControles found a logged-in user, so
            // the call does nothing otherwise.
            if (webProjectsOverviewControl.Visible)
            {
                webProjectsOverviewControl.LoadData();
            }
        }

        public void UpdateTranslations()
        {
            Text = Translation.Msg(CLASS_NAME, "DialogHeader", "ValvaRia Cloud");
            lblLoading.Text = Translation.Msg(CLASS_NAME, "LoadingMessage", "Loading please wait.");
        }

        public void UpdateVisibleControles()
        {
            // Hiding the loading panel first lets the fill-docked overview take its place, or
            // leaves an empty form when the user is logged out.
            panelStartingControl.Visible = false;
            WebConnector client = WebConnector.Instance;
            var isLogged = false;
            if (!DesignMode)
            {
                isLogged = client.IsLogged;
            }

            if (isLogged)
            {
                webProjectsOverviewControl.UpdateSettingsForLoggedUser();
                webProjectsOverviewControl.LoadData();
                // This runs on the UI thread because it may open a file dialog. The next chain
                // step, DoAdditionalActions, picks up the chosen path.
                UploadMiraculixProjectGetFile();

                webProjectsOverviewControl.Visible = true;

                this.LongAction(FetchAndShowWebNotifications);
            }
            else
            {
                webProjectsOverviewControl.Visible = false;
            }
            Focus();
        }

        /// <summary>
        /// Runs as the chain step that has no UI scheduler and is marked LongRunning. It does
        /// nothing when the user is logged out.
        /// </summary>
        public void DoAdditionalActions()
        {
            if (WebConnector.Instance.IsLogged)
            {
                webProjectsOverviewControl.InitStartUpload(m_projectToUploadId);
                InitUploadMiraculixProject();
            }
        }

        /// <summary>
        /// Runs on the UI scheduler after DoAdditionalActions, using the same project id that the
        /// upload was prepared with.
        /// </summary>
        public void UpdateControlsAfterAdditionalActions()
        {
            if (WebConnector.Instance.IsLogged)
            {
                webProjectsOverviewControl.UpdateColumnsVisiblitity();
                webProjectsOverviewControl.InitStartUploadUpdateControls(m_projectToUploadId);
            }
        }

        [Obsolete("This is only for tests - to be removed later and all related Miraculix stuff")]
        public void UploadMiraculixProject()
        {
            // The flag must be set before the chain starts, because the UI step reads it to decide
            // whether to open the file dialog.
            m_uploadMiraculixProject = true;

            #region SET UI

            TaskScheduler scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            Task.Factory.StartNew(() =>
            {
                return WebConnector.Instance;
            }).ContinueWith((x) => { x.Wait(); UpdateVisibleControles(); }, scheduler)
                .ContinueWith((x) => { x.Wait(); DoAdditionalActions(); }, TaskContinuationOptions.LongRunning)
                .ContinueWith((x) => { x.Wait(); UpdateControlsAfterAdditionalActions(); }, scheduler)
                .ContinueWith((x) => { if (x.IsFaulted) VXMessageBox.Show(this, x.Exception.GetBaseException().Message); }, scheduler);

            #endregion
        }

        /// <summary>
        /// A new source is made only when none exists or the last one has finished. For example,
        /// two calls before a login get the same task, while a call after completion or
        /// cancellation gets a fresh one.
        /// </summary>
        public Task<object> UntilLoggedIn()
        {
            if (m_loginCompletionSource == null || m_loginCompletionSource.Task.IsCompleted)
            {
                m_loginCompletionSource = new TaskCompletionSource<object>();
            }

            return m_loginCompletionSource.Task;
        }

        [Obsolete("This is only for tests - to be removed later and all related Miraculix stuff")]
        private void UploadMiraculixProjectGetFile()
        {
            if (m_uploadMiraculixProject)
            {
                // Cleared before the dialog opens, so a cancelled dialog gives a null path and
                // later refreshes do not ask again.
                m_uploadMiraculixProject = false;

                m_importProjectFilePath = GetProjectFileToUpload();
            }
        }

        [Obsolete("This is only for tests - to be removed later and all related Miraculix stuff")]
        private void InitUploadMiraculixProject()
        {
            if (string.IsNullOrEmpty(m_importProjectFilePath))
            {
                return;
            }

            // Copying the field and then clearing it means a path is uploaded at most once, even
            // if another refresh chain follows.
            var inputFilepath = m_importProjectFilePath;
            m_importProjectFilePath = null;

            webProjectsOverviewControl.UploadMiraculixProject(inputFilepath);
        }

        [Obsolete("This is only for tests - to be removed later and all related Miraculix stuff")]
        private string GetProjectFileToUpload()
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Title       = Translation.Txt(CLASS_NAME, "SelectMiraculixProjectToUpload", "Select Miraculix project to upload");
                openFileDialog.Filter      = Translation.Txt(CLASS_NAME, "SelectMiraculixProjectToUploadFilter", "Miraculix project files (*.xml)|*.xml");
                openFileDialog.Multiselect = false;
                // Passing this form as owner makes the dialog modal to it. Any result other than
                // OK returns null, which InitUploadMiraculixProject treats as nothing to upload.
                var result                 = openFileDialog.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return null;
                }

                return openFileDialog.FileName;
            }
        }

        /// <summary>
        /// This handler is attached to LoggedIn and LoggedOut. After the UI refresh finishes, the
        /// form always closes.
        /// </summary>
        private async void LoggedStatusChanged(object sender, EventArgs e)
        {
            // The events may arrive on another thread. The handler re-posts itself to the UI
            // thread and returns, so the body below runs only there.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => LoggedStatusChanged(sender, e)));
                return;
            }

            if (WebConnector.Instance.IsLogged)
            {
                // Skipped when UntilLoggedIn was never called. If the task has already finished,
                // this does nothing, so repeated LoggedIn events cause no error.
                m_loginCompletionSource?.TrySetResult(null);
            }

            var scheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // Awaiting the chain delays Close until its last step has run and shown any error.
            // That step does not rethrow failures from the earlier steps.
            await Task.Factory.StartNew(() =>
            {
                return WebConnector.Instance;
            }).ContinueWith((x) => { x.Wait(); UpdateVisibleControles(); }, scheduler)
                .ContinueWith((x) => { x.Wait(); DoAdditionalActions(); }, TaskContinuationOptions.LongRunning)
                .ContinueWith((x) => { x.Wait(); UpdateControlsAfterAdditionalActions(); }, scheduler)
                .ContinueWith((x) => { if (x.IsFaulted) VXMessageBox.Show(this, x.Exception.GetBaseException().Message); }, scheduler);

            Close();
        }

        private void WebProjectManageForm_FormClosing(object sender, FormClosingEventArgs e) 
        {
            // Cancels a login wait that is still pending, so awaiting callers do not hang after
            // the form closes. A source that has already finished stays as it is.
            m_loginCompletionSource?.TrySetCanceled();
        }

        private void FetchAndShowWebNotifications()
        {
            var notifications = WebConnector.Instance.GetWebNotifications();

            // One popup is built and reused: its content is replaced and shown once for each
            // notification, and nothing is shown for an empty list.
            var popup = new InfoPopup(Screen.FromControl(WCProject.MainForm as Form), "", WebNotificationModel.Title, InfoPopup.Type.Content);

            foreach (var n in notifications)
            {
                popup.SetContent(n.Content);
                popup.Show(true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so the handlers are not removed and the controls
            // are not disposed twice.
            if(m_disposed)
            {
                return;
            }

            m_disposed = true;
            // Only on explicit disposal are the handlers removed from the connector and the
            // overview and designer components released. The base class is disposed last.
            if (disposing)
            {
                WebConnector.Instance.LoggedIn -= LoggedStatusChanged;
                WebConnector.Instance.LoggedOut -= LoggedStatusChanged;
                FormClosing -= WebProjectManageForm_FormClosing;
                webProjectsOverviewControl.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
