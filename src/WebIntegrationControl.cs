/*
 * Hosts the web integration panel. A loading panel covers the control while the shared
 * WebConnector instance is obtained on a background task. Afterwards it shows either the settings
 * view, when signed in, or a login panel. Clicking the login panel starts a browser sign-in
 * through WebLoginHandler and awaits the outcome through a TaskCompletionSource kept in a field,
 * which the login and timeout events complete. A successful sign-in raises AfterLogin and opens
 * the project management dialog, and a logout reported by the settings control switches back to
 * the login panel.
 */
using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValvaRia.Interfaces;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	public class WebIntegrationControl : BaseControl
	{
		private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.WebIntegrationControl";

		private bool m_isDisposed = false;

		private EventHandler _afterLogin;

		/// <summary>
		/// Shared between CheckWebProjectsLogin and the event handlers it subscribes; a new source
		/// replaces it on each sign-in attempt.
		/// </summary>
		TaskCompletionSource<WebLoginStatus> _waitWebLoginTCS;

		private WebLoginHandler webLoginHandler;

		private IContainer components;
		private WebSettingsControl webSettingsControl;
		private WebReadyLoginPanel loginButtonPanel;
		private Panel panelStartingControl;
		private Label lblLoading;

		public WebIntegrationControl()
		{
			this.InitializeComponent();

			// In the designer the constructor stops here, so no connector is created and the
			// loading panel stays on top.
			if (base.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime || Process.GetCurrentProcess().ProcessName == "devenv")
			{
				return;
			}
			Translation.Msg(CLASS_NAME, "LoadingMessage", "Loading please wait.");
			this.webSettingsControl.Visible = false;
			var syncContext = TaskScheduler.FromCurrentSynchronizationContext();
			// The connector instance is obtained off the UI thread. The continuation runs on the
			// captured UI context whether that task completed or faulted, so
			// UpdateVisibleControles can touch controls safely.
			Task.Factory.StartNew(() => WebConnector.Instance).ContinueWith((x) => {
				UpdateVisibleControles();
			}, syncContext);

		}

		public System.EventHandler AfterLogin
		{
			get { return this._afterLogin; }
			set
			{
				// Only the first assignment sticks; assigning null while unset leaves it open for
				// a later value.
				if (this._afterLogin == null) // don't add another userControl update 
				{
					this._afterLogin = value;
				}
			}
		}

		/// <summary>
		/// Must run on the UI thread. It hides the loading panel and then shows exactly one of the
		/// settings control or the login panel. In design mode the login state is not read, so the
		/// login panel is shown.
		/// </summary>
		public void UpdateVisibleControles()
		{
			this.panelStartingControl.Visible = false;
			var webConnector = WebConnector.Instance;
			var isUserLoggedIn = false;
			if (!base.DesignMode)
			{
				isUserLoggedIn = webConnector.IsLogged;
			}
			if (isUserLoggedIn)
			{
				this.loginButtonPanel.Visible = false;
				this.webSettingsControl.UpdateSettingsForLoggedUser();
				this.webSettingsControl.Visible = true;
				this.LongAction(() => FetchAndShowWebNotifications());
			}
            else
            {
				this.webSettingsControl.Visible = false;
				this.loginButtonPanel.Visible = true;
			}
		}

		private Task<WebLoginStatus> CheckWebProjectsLogin()
		{
			// Test if the login with Web Services
			if (!WebConnector.Instance.IsLogged)
			{
				// The modal dialog completes the source through the handler's events, or as
				// cancelled when it closes without a sign-in.
				_waitWebLoginTCS = new TaskCompletionSource<WebLoginStatus>();
				webLoginHandler = new WebLoginHandler();
				// LoggedIn may arrive off the UI thread, so the refresh goes through the
				// marshalling helper.
				this.webLoginHandler.LoggedIn += (s, e) => { _waitWebLoginTCS.TrySetResult(WebLoginStatus.LoggedIn); UpdateVisibleControlsFromDifferentThread(); };
				this.webLoginHandler.LoginTimeOut += WebLoginHandler_LoginTimeOut;
				this.webLoginHandler.ExecuteBrowserWebLogin(true);
				// TrySetResult has no effect if a handler already completed the source during the
				// login call, so an earlier LoggedIn or LoginTimedOut result is kept.
				_waitWebLoginTCS.TrySetResult(WebLoginStatus.Canceled);
				return _waitWebLoginTCS.Task;
			}
			return Task.FromResult(WebLoginStatus.LoggedIn);
		}

		private void WebLoginHandler_LoginTimeOut(object sender, EventArgs e)
		{
			string msg = Translation.Txt(CLASS_NAME, "timeOutLoginMessageText", "Login process has timed out. Please try again to login");
			string caption = Translation.Txt(CLASS_NAME, "timeOutLoginCaption", "Login time out");
			VXMessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// The guard avoids SetResult throwing when the source was already completed as
			// Canceled or LoggedIn.
			if (!_waitWebLoginTCS.Task.IsCompleted)
			{
				_waitWebLoginTCS.SetResult(WebLoginStatus.LoginTimedOut);
			}
		}

		private void UpdateVisibleControlsFromDifferentThread()
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke queues the refresh on the UI thread without blocking the calling
				// thread.
				this.BeginInvoke(new Action(() => UpdateVisibleControles()));
			}
			else
			{
				UpdateVisibleControles();
			}
		}

		/// <summary>
		/// The await resumes on the UI context, so the dialog is shown on the UI thread. Canceled
		/// and timed-out results do nothing further.
		/// </summary>
		private async void webLoginPanel_Click(object sender, EventArgs e)
		{
			// Required to login to Web Server / Cloud Server
			var loginResult = await CheckWebProjectsLogin();
			if(loginResult == WebLoginStatus.LoggedIn)
			{
				_afterLogin?.Invoke(this, EventArgs.Empty);
				// Required to load all Projects
				using (WebProjectManageForm f = new WebProjectManageForm())
				{
					f.ShowDialog(this);
				}
			}
		}

		private void LoggedStatusChanged(object sender, EventArgs e)
		{
			UpdateVisibleControles();
		}

		private void panelStartingControl_Paint(object sender, PaintEventArgs e)
		{

		}
		private void FetchAndShowWebNotifications()
		{
			var notifications = WebConnector.Instance.GetWebNotifications();

			var notDynPopup = new InfoPopup(Screen.FromControl(TORLATIX.ValvaRia.WCProject.MainForm as Form), "", WebNotificationModel.Title, InfoPopup.Type.Cyan);

			foreach (var notification in notifications)
			{
				notDynPopup.SetContent(notification.Content);
				notDynPopup.Show(true);
			}

		}

		protected override void Dispose(bool disposing)
		{
			// The flag makes a second Dispose call a no-op, so the unsubscribe and child disposal
			// run once.
			if (!m_isDisposed)
			{
				m_isDisposed = true;
				if (disposing)
				{
					this.webSettingsControl.LoggedOut -= new System.EventHandler(this.LoggedStatusChanged);
					this.panelStartingControl.Paint -= new System.Windows.Forms.PaintEventHandler(this.panelStartingControl_Paint);
					this.webSettingsControl.Dispose();

					this.panelStartingControl.Dispose();

					if (this.components != null)
					{
						this.components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
		}

		public void SetActiveTab(int activeTab)
		{
			this.webSettingsControl.SetActiveTab(activeTab);
		}

		/// <summary>
		/// Panels are added first-to-last, so panelStartingControl sits on top of the z-order and
		/// covers the docked settings control until UpdateVisibleControles hides it.
		/// </summary>
		private void InitializeComponent()
		{
			this.loginButtonPanel = new WebReadyLoginPanel();
			this.webSettingsControl = new WebSettingsControl();
			this.panelStartingControl = new Panel();
			this.lblLoading = new Label();
			this.loginButtonPanel.SuspendLayout();
			this.panelStartingControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// webSettingsControl
			// 
			this.webSettingsControl.AdvancedList_SelectedIndexChanged = null;
			this.webSettingsControl.Dock = DockStyle.Fill;
			this.webSettingsControl.Location = new Point(0, 0);
			this.webSettingsControl.Margin = new Padding(0);
			this.webSettingsControl.Name = "webSettingsControl";
			this.webSettingsControl.Orientation = Orientation.Horizontal;
			this.webSettingsControl.Size = new Size(637, 614);
			this.webSettingsControl.TabIndex = 1;
			this.webSettingsControl.LoggedOut += new EventHandler(this.LoggedStatusChanged);
			// 
			// loginButtonPanel
			// 
			this.loginButtonPanel.Location = new Point(0, 0);
			this.loginButtonPanel.Name = "webReadyLoginPanel1";
			this.loginButtonPanel.Size = new Size(200, 193);
			this.loginButtonPanel.TabIndex = 13;
			this.loginButtonPanel.Click += new EventHandler(this.webLoginPanel_Click);
			// 
			// panelStartingControl
			// 
			this.panelStartingControl.Controls.Add(this.lblLoading);
			this.panelStartingControl.Dock = DockStyle.Fill;
			this.panelStartingControl.Location = new Point(0, 0);
			this.panelStartingControl.MinimumSize = new Size(100, 100);
			this.panelStartingControl.Name = "panelStartingControl";
			this.panelStartingControl.Size = new Size(637, 614);
			this.panelStartingControl.TabIndex = 2;
			this.panelStartingControl.Paint += new PaintEventHandler(this.panelStartingControl_Paint);
			// 
			// lblLoading
			// 
			this.lblLoading.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lblLoading.AutoSize = true;
			this.lblLoading.Location = new Point(213, 110);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new Size(102, 13);
			this.lblLoading.TabIndex = 3;
			this.lblLoading.Text = "Loading Please wait";
			// 
			// WebIntegrationControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.panelStartingControl);
			this.Controls.Add(this.webSettingsControl);
			this.Controls.Add(this.loginButtonPanel);
			this.Name = "WebIntegrationControl";
			this.Size = new Size(637, 614);
			this.loginButtonPanel.ResumeLayout(false);
			this.panelStartingControl.ResumeLayout(false);
			this.panelStartingControl.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
