/*
 * Shows the signed-in user's projects in a grid and lets them act on each one. LoadData fetches
 * the projects into m_projects and binds them to the grid. Two column filters, one for location
 * and one for name, are changed in place by the tab strip and the text box. Grid events call
 * UpdateRowButtons to rebuild each row's buttons from its ProjectInfo status, and
 * UpdateColumnsVisiblitity to hide columns by role and tab. Upload and download requests go to the
 * UploadManager and DownloadManager singletons, and the status bar shows space use from the
 * company license. m_projects stays null until LoadData has run, so InitStartUpload,
 * InitStartUploadUpdateControls and UploadMiraculixProject need it to run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORLATIX.Core.Logs;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.UI.FormServices;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinProgressBar;


namespace TORLATIX.ValvaRia.WebIntegration.UI
{
	public partial class WebProjectsOverviewControl : BaseControl
	{
		/// <summary>
		/// Scope passed to every Core.Translation lookup in this class, so changing it changes
		/// which translated texts are found.
		/// </summary>
		private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.WebProjectsOverviewControl";

		private readonly ILogger _log = Logger.Get<WebProjectsOverviewControl>(VXComponent.WebProject);

		/// <summary>
		/// Set on the first Dispose call so the unhooking below runs only once.
		/// </summary>
		private bool m_isDisposed;

		private readonly WebAccountApiService m_accountService;
		private readonly WebProjectApiService m_projectService;
		private readonly WebLicenseApiService m_licenseApiService;
		private readonly WebNotifyApiService m_notifyService;
		private readonly UploadProjectApiService m_uploadProjectService;

		/// <summary>
		/// The list the grid is bound to through overviewPageModelBindingSource. LoadData replaces
		/// it, UploadMiraculixProject adds to it and DeleteProject removes from it.
		/// </summary>
		private BindingListInvoked<ProjectInfo> m_projects;
		private bool m_lowSpaceMessageDisplayed;
		/// <summary>
		/// Null means the notify service has not been asked yet; ShowLowSpaceReminingWarninig fills
		/// it on first read and keeps the answer.
		/// </summary>
		private bool? m_showLowSpaceReminingWarninig;

		/// <summary>
		/// English defaults that InitializeTranslations overwrites at run time; UpdateRowButtons
		/// copies them into grid cells as button captions and tooltips.
		/// </summary>
		private string _txtCancelButton = "Cancel";
		private string _txtDownloadButton = "Download";
		private string _txtUploadButton = "Upload";
		private string _txtCheckProjectSize = "Check project size";
		private string _txtAddingProjectToUploadQueue = "Adding to queue";
		private string _txtGridButtonProjectLinks = "Project Links";
		private string _txtGridButtonBrowseProject = "Browse Project";
		private string _txtGridButtonDeleteProject = "Delete Project";
		private string _txtProjectGridProjectHistory = "History";

		/// <summary>
		/// These must match the tab keys set in the designer, because UpdateTranslations indexes
		/// Tabs by them and the tab handlers compare SelectedTab.Key against them.
		/// </summary>
		private const string TAB_WEB_KEY = "Web";
		private const string TAB_VX_KEY = "VX";
		private const string TAB_BOTH_KEY = "Both";

		/// <summary>
		/// Column key of the name column, which is also the only column ugProjects_InitializeLayout
		/// leaves open to user row filtering.
		/// </summary>
		private const string ProjectNameKey = "ProjectName";
		private const string ProjectNameFilterKey = "ProjectFilter";

		/// <summary>
		/// Guard that makes a LoadData call return at once while another is marked as running.
		/// </summary>
		private bool m_loadingData;

		/// <summary>
		/// The same two condition objects are kept for the control's lifetime; handlers change
		/// CompareValue and call RefreshFilters instead of adding new conditions.
		/// </summary>
		private FilterCondition m_locationFilter;
		private FilterCondition m_projectNameFilter;

		private MiraculixProjectGuidCreator m_miraculixGuidCreator;

		public event EventHandler LoggedOut;

		public WebProjectsOverviewControl()
		{
			InitializeComponent();

			// At design time the method stops after InitializeComponent, so the services, filters
			// and subscriptions below exist only at run time.
			if (DesignMode || LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime)
				return;

			// Must run before UpdateTranslations, which copies _txtCheckProjectSize into a column
			// caption.
			InitializeTranslations();

			// Setup filters
			m_locationFilter = new FilterCondition
			{
				CompareValue = TAB_WEB_KEY,
				ComparisionOperator = FilterComparisionOperator.Equals,
			};

			m_projectNameFilter = new FilterCondition(FilterComparisionOperator.Contains, string.Empty);

			// Later code reads SelectedTab.Key without a null check, so a tab is always selected
			// here.
			if (ultraTabStripControl1.SelectedTab == null)
				ultraTabStripControl1.SelectedTab = ultraTabStripControl1.Tabs[0];

			// Attached to the band's column filters so every RefreshFilters call evaluates rows
			// against the current compare values.
			ugProjects.DisplayLayout.Bands[0].ColumnFilters["Location"].FilterConditions.Add(m_locationFilter);
			ugProjects.DisplayLayout.Bands[0].ColumnFilters[ProjectNameKey].FilterConditions.Add(m_projectNameFilter);

			// Lets status text wrap over several lines inside the cell.
			ugProjects.DisplayLayout.Bands[0].Columns["ProgressStatusText"].CellMultiLine = DefaultableBoolean.True;
			ugProjects.DisplayLayout.Bands[0].Columns["ProjectDatabaseType"].Hidden = true;
			ugProjects.DisplayLayout.Bands[0].Columns["WebDiskUsage"].Hidden = true;
			ugProjects.DisplayLayout.Bands[0].Columns["UploadErrorCustomText"].Hidden = true;
			ugProjects.DisplayLayout.Bands[0].Columns["CompanyId"].Hidden = true;

			// The CheckProjectSize cell holds either a prompt or a size string, so it sorts with
			// DiskUsageComparer rather than by its text.
			ugProjects.DisplayLayout.Bands[0].Columns["CheckProjectSize"].SortComparer = new DiskUsageComparer();

			// All five services report failures to the same handler, which closes the loading box
			// and shows the message; Dispose removes each subscription.
			m_accountService = new WebAccountApiService();
			m_accountService.OperationFailed += ServiceOprerationFailed;

			m_projectService = new WebProjectApiService();
			m_projectService.OperationFailed += ServiceOprerationFailed;

			m_licenseApiService = new WebLicenseApiService();
			m_licenseApiService.OperationFailed += ServiceOprerationFailed;

			m_notifyService = new WebNotifyApiService();
			m_notifyService.OperationFailed += ServiceOprerationFailed;

			m_uploadProjectService = new UploadProjectApiService();
			m_uploadProjectService.OperationFailed += ServiceOprerationFailed;

			// Run after InitializeTranslations so the translated size caption is already in place.
			UpdateTranslations();

			// Progress column cells are drawn as a continuous green bar instead of the plain
			// number.
			var progressBarEditor = new UltraProgressBar
			{
				UseOsThemes = DefaultableBoolean.False,
				Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous,
				FillAppearance = { ForeColor = Color.ForestGreen }
			};
			ugProjects.DisplayLayout.Bands[0].Columns["Progress"].EditorComponent = progressBarEditor;

			// The singleton keeps a reference to this handler until Dispose removes it.
			UploadManager.Instance.UploadedProjectUpdated += Instance_UploadedProjectUpdated;

			m_miraculixGuidCreator = new MiraculixProjectGuidCreator();
		}

		/// <summary>
		/// Fills the label fields used as grid button captions and tooltips; rows initialized
		/// before this call would show the English defaults.
		/// </summary>
		private void InitializeTranslations()
		{
			_txtCancelButton = Core.Translation.Msg(CLASS_NAME, "GridButtonCancel", "Cancel");
			_txtDownloadButton = Core.Translation.Msg(CLASS_NAME, "GridButtonDownloadProject", "Download");
			_txtUploadButton = Core.Translation.Msg(CLASS_NAME, "GridButtonUploadProject", "Upload");
			_txtCheckProjectSize = Core.Translation.Txt(CLASS_NAME, "ProjectGridCheckProjectSize", "Check project size");
			_txtAddingProjectToUploadQueue = Core.Translation.Msg(CLASS_NAME, "AddingProjectToUploadQueue", "Adding to queue");
			_txtGridButtonProjectLinks = Core.Translation.Msg(CLASS_NAME, "GridButtonProjectLinks", "Project Links");
			_txtGridButtonBrowseProject = Core.Translation.Msg(CLASS_NAME, "GridButtonBrowseProject", "Browse Project");
			_txtGridButtonDeleteProject = Core.Translation.Msg(CLASS_NAME, "GridButtonDeleteProject", "Delete Project");
			_txtProjectGridProjectHistory = Core.Translation.Txt(CLASS_NAME, "ProjectGridProjectHistory", "History");
		}

		/// <summary>
		/// Each keystroke replaces the compare value of the name condition and reapplies all column
		/// filters at once.
		/// </summary>
		private void FilterProjectNameTextEditor_TextChanged(object sender, EventArgs e)
		{
			m_projectNameFilter.CompareValue = filterProjectNameTextBox.Text;
			ugProjects.DisplayLayout.RefreshFilters();
		}

		/// <summary>
		/// Reapplies the filters so each row is shown or hidden according to its values after the
		/// upload manager has changed them.
		/// </summary>
		private void Instance_UploadedProjectUpdated(object sender, EventArgs args)
		{
			ugProjects.DisplayLayout.RefreshFilters();
		}

		protected override void Dispose(bool disposing)
		{
			if (m_isDisposed)
				return;

			m_isDisposed = true;

			if (disposing)
			{
				ugProjects.InitializeRow -= ultraGrid1_InitializeRow;
				ugProjects.AfterRowUpdate -= ultraGrid1_AfterRowUpdate;
				ugProjects.ClickCellButton -= ultraGrid1_ClickCellButton;
				ugProjects.InitializeLayout -= ugProjects_InitializeLayout;

				m_accountService.OperationFailed -= ServiceOprerationFailed;
				m_projectService.OperationFailed -= ServiceOprerationFailed;
				m_licenseApiService.OperationFailed -= ServiceOprerationFailed;
				m_notifyService.OperationFailed -= ServiceOprerationFailed;
				m_uploadProjectService.OperationFailed -= ServiceOprerationFailed;

				UploadManager.Instance.UploadedProjectUpdated -= Instance_UploadedProjectUpdated;

				// The binding is detached before the grid itself is disposed.
				ugProjects.DataSource = null;
				ugProjects.Dispose();

				btnLogOut.Click -= btnLogOut_Click;
				ultraTabStripControl1.SelectedTabChanged -= ultraTabStripControl1_SelectedTabChanged;
				filterProjectNameTextBox.TextChanged -= FilterProjectNameTextEditor_TextChanged;
				btnUploadAll.Click -= UploadAllButton_Click;

				// The project browser is added to the parent's Controls by the Browse button
				// handler, which also hooks BackClicked. Only its handler is removed here; the
				// browser control itself stays with the parent. A form that disposes its controls
				// has already taken this one out, and then there is no parent to look in.
				if (Parent != null)
					foreach (var item in Parent.Controls)
					{
						var browserControl = item as WebProjectBrowserControl;
						if (browserControl != null)
							browserControl.BackClicked -= projectBrowserControl_BackClicked;
					}

				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The switch compares the current header caption, which starts out equal to the column
		/// key. After a column is translated its caption no longer matches a case, so calling this
		/// again leaves that header as it is.
		/// </summary>
		public void UpdateTranslations()
		{
			btnLogOut.Text = Core.Translation.Txt(CLASS_NAME, "ButtonTextLogOut", "Log out");
			lLowSpaceMessage.Text = Core.Translation.Txt(CLASS_NAME, "LabelLowSpaceIndicator", "You have less than 10% remaining space available for your company.");
			filterProjectNameLabel.Text = Core.Translation.Txt(CLASS_NAME, "LabelFilterByProjectName", "Filter by project name:");

			// The group caption is set through the group key, so it is translated on every call.
			ugProjects.DisplayLayout.Bands[0].Groups["Actions"].Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridActions", "Actions");
			foreach (UltraGridColumn column in ugProjects.DisplayLayout.Bands[0].Columns)
			{
				switch (column.Header.Caption)
				{
					case "ProjectName":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridProjectName", "Name");
						break;
					case "ProjectDate":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridCreateDate", "Create Date");
						break;
					case "ProjectImportDate":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridImportDate", "Upload Date");
						break;
					case "PojectSizeGroup":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridSize", "Size");
						break;
					case "Actions":
					case "ActionLinkButton":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridActions", "Actions");
						break;
					case "Location":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridLocation", "Location");
						break;
					case "ProgressStatusText":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridProgressStatus", "Progress status");
						break;
					case "Progress":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridProgress", "Progress");
						break;
					case "CheckProjectSize":
						column.Header.Caption = _txtCheckProjectSize;
						break;
					case "ProjectLastModifiedDate":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "ProjectGridLastModifiedDate", "Last modified date");
						break;
					case "CompanyName":
						column.Header.Caption = Core.Translation.Txt(CLASS_NAME, "CompanyName", "Company name");
						break;
					default:
						break;
				}
			}

			// Update project grid group by box
			ugProjects.DisplayLayout.GroupByBox.Prompt = Core.Translation.Txt(CLASS_NAME, "ProjectGridEmptyDropDownBox", "Drag and drop a column to group by that column.");

			// Update tabs
			ultraTabStripControl1.Tabs[TAB_VX_KEY].Text = Core.Translation.Txt(CLASS_NAME, "ProjectGridTabOnlyVXProject", "Local");
			ultraTabStripControl1.Tabs[TAB_WEB_KEY].Text = Core.Translation.Txt(CLASS_NAME, "ProjectGridTabOnlyWebProject", "Only on Web");
			ultraTabStripControl1.Tabs[TAB_BOTH_KEY].Text = Core.Translation.Txt(CLASS_NAME, "ProjectGridTabWebAndVXProject", "On Web and VX");

			// Update buttons
			btnUploadAll.Text = Core.Translation.Txt(CLASS_NAME, "ButtonTextUploadAll", "Upload All");
		}

		/// <summary>
		/// Service events may be raised off the UI thread; Invoke re-enters this method on the UI
		/// thread and waits before returning.
		/// </summary>
		private void ServiceOprerationFailed(object sender, ResponseFailedEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new EventHandler<ResponseFailedEventArgs>(ServiceOprerationFailed),
					new object[] { sender, e });
				return;
			}

			// Closes any open loading box first so the message box is not hidden behind it.
			SplashScreen.LoadingBoxGateway.Close();
			VXMessageBox.Show(this, e.Message);
		}

		/// <summary>
		/// Returns without doing anything when the license is not valid, a load is already marked
		/// as running, or the user may not upload. Otherwise it replaces m_projects with a fresh
		/// list from the service and repoints the binding source.
		/// </summary>
		public void LoadData()
		{
			if (!WebConnector.Instance.IsLicenseValid())
				return;

			if (m_loadingData)
				return;

			if (!WebConnector.Instance.IsAllowedToUpload())
				return;

			m_loadingData = true;
			this.LongAction(delegate
			{
				m_projects = m_projectService.GetUserProjects();
				m_projects.SetInvokedItem(this);
				overviewPageModelBindingSource.DataSource = m_projects;
				// Expands all rows after binding so every project row is visible at once.
				ugProjects.Rows.ExpandAll(true);

				// Shows an ascending sort on the project name column.
				ugProjects.DisplayLayout.Bands[0].Columns[ProjectNameKey].SortIndicator = SortIndicator.Ascending;

				// Must follow binding because it inspects the rows that are filtered in.
				UpdateColumnsVisiblitity();

				// Called without a license, so it fetches one from the license service.
				UpdateProgressPanel();

				usbSpaceUsageBar.UseOsThemes = DefaultableBoolean.False;
				usbSpaceUsageBar.Appearance.BorderColor = Color.Transparent;
			});
			m_loadingData = false;
		}

		/// <summary>
		/// The id must belong to a project already in m_projects; First throws
		/// InvalidOperationException when no project matches.
		/// </summary>
		public void InitStartUpload(Guid? projectToUploadId)
		{
			if (!projectToUploadId.HasValue)
				return;

			var projectToUpload = m_projects.First(x => x.ProjectId == projectToUploadId);

			// Shows the name or overwrite prompt; a refusal leaves the queue unchanged.
			if (!Validate(projectToUpload))
				return;

			this.LongAction(delegate
			{
				UploadManager.Instance.AddProjectToUpload(projectToUpload);
			}, _txtAddingProjectToUploadQueue);
		}

		/// <summary>
		/// Selects the Both tab for a project already on the web and the VX tab otherwise, so the
		/// queued project stays in view; the tab change also refreshes filters and columns.
		/// </summary>
		public void InitStartUploadUpdateControls(Guid? projectToUploadId)
		{
			if (!projectToUploadId.HasValue)
				return;

			var projectToUpload = m_projects.First(x => x.ProjectId == projectToUploadId);

			this.LongAction(delegate
			{
				ultraTabStripControl1.SelectedTab = projectToUpload.IsOnWeb ? ultraTabStripControl1.Tabs[TAB_BOTH_KEY]
				: ultraTabStripControl1.Tabs[TAB_VX_KEY];
			}, _txtAddingProjectToUploadQueue);
		}

		/// <summary>
		/// Wraps the import file in a new ProjectInfo marked as a Miraculix upload, takes its id
		/// from m_miraculixGuidCreator using the project name, adds it to the bound list and queues
		/// it with the upload manager.
		/// </summary>
		[Obsolete("This is only for tests - to be removed later and all related Miraculix stuff")]
		public void UploadMiraculixProject(string projectImportFilePath)
		{
			var upload = new UploadProjectInfoMiraculix(projectImportFilePath);
			var projectInfo = new ProjectInfo
			{
				MiraculixUpload = true,
				IsOnVX = true,
				ProjectDate = DateTime.Now,
				ProjectId = m_miraculixGuidCreator.Create(upload.ProjectName),
				ProjectName = upload.ProjectName,
				ProjectDatabaseType = string.Empty,
				CompanyId = WebConnector.Instance.UserCompanyId
			};
			upload.ProjectInfo = projectInfo;

			m_projects.Add(projectInfo);
			UploadManager.Instance.AddMiraculixProjectToUpload(projectInfo, upload);
		}

		/// <summary>
		/// Hides columns by role and by selected tab. For example, a user with only VX_OPERATOR on
		/// the VX tab has isAbleToPublish false and isVxOperator true. The Actions group and the
		/// upload column stay visible, while download, links, browse, delete and history are
		/// hidden.
		/// </summary>
		public void UpdateColumnsVisiblitity()
		{
			var isVxOperator = WebConnector.Instance.IsInRole("VX_OPERATOR");
			var isAbleToSeeCompanyNameColumn = WebConnector.Instance.IsInRole("SYSTEM_ADMINISTRATOR") ||
											   (WebConnector.Instance.IsInRole("COMPANY_ADMINISTRATOR") && WebConnector.Instance.IsMasterCompany && WebConnector.Instance.IsSubAccountFeature);
			var isAbleToPublish = WebConnector.Instance.IsInRole(
				"COMPANY_ADMINISTRATOR",
				"SYSTEM_ADMINISTRATOR",
				"COMPANY_OPERATOR",
				"COMPANY_OPERATOR_ALL_PROJECTS");
			var isAbleToDownload = WebConnector.Instance.IsInRole(
				"COMPANY_ADMINISTRATOR",
				"SYSTEM_ADMINISTRATOR",
				"COMPANY_OPERATOR",
				"COMPANY_OPERATOR_ALL_PROJECTS", "VX_OPERATOR");

			// The whole Actions group disappears only for users who can neither publish nor act as
			// VX operator.
			ugProjects.DisplayLayout.Bands[0].Groups["Actions"].Hidden = !isAbleToPublish && !isVxOperator;

			ugProjects.DisplayLayout.Bands[0].Columns["UploadProject"].Hidden = (!isAbleToPublish && !isVxOperator) || ultraTabStripControl1.SelectedTab.Key == TAB_WEB_KEY;

			ugProjects.DisplayLayout.Bands[0].Columns["DownloadProject"].Hidden = !isAbleToDownload || ultraTabStripControl1.SelectedTab.Key == TAB_VX_KEY;
			ugProjects.DisplayLayout.Bands[0].Columns["ActionLinkButton"].Hidden = !isAbleToPublish || ultraTabStripControl1.SelectedTab.Key == TAB_VX_KEY;
			ugProjects.DisplayLayout.Bands[0].Columns["BrowseProjectButton"].Hidden = !isAbleToPublish || ultraTabStripControl1.SelectedTab.Key == TAB_VX_KEY;
			ugProjects.DisplayLayout.Bands[0].Columns["DeleteProject"].Hidden = !isAbleToPublish || ultraTabStripControl1.SelectedTab.Key == TAB_VX_KEY;

			ugProjects.DisplayLayout.Bands[0].Columns["ProjectImportDate"].Hidden = ultraTabStripControl1.SelectedTab.Key == TAB_VX_KEY;
			ugProjects.DisplayLayout.Bands[0].Columns["ProjectHistory"].Hidden = !isAbleToPublish || ultraTabStripControl1.SelectedTab.Key == TAB_VX_KEY;
			// Only the Both tab compares local and web modification dates, so the column appears
			// only there.
			ugProjects.DisplayLayout.Bands[0].Columns["ProjectLastModifiedDate"].Hidden = ultraTabStripControl1.SelectedTab.Key != TAB_BOTH_KEY;

			// The company column appears only on the Web tab and only for system administrators,
			// or for company administrators of a master company with the sub-account feature.
			ugProjects.DisplayLayout.Bands[0].Columns["CompanyName"].Hidden = !isAbleToSeeCompanyNameColumn || ultraTabStripControl1.SelectedTab.Key != TAB_WEB_KEY;

			// The progress columns stay visible while at least one filtered-in row has an upload
			// or download status other than NONE; group-by rows are left out of the check.
			var onlyProgressingProjectsHidden = !ugProjects.Rows.GetFilteredInNonGroupByRows().Select(x => (ProjectInfo)x.ListObject).ToList().Any(x => x.UploadStatus != UploadStatus.NONE || x.DownloadStatus != DownloadStatus.NONE);
			ugProjects.DisplayLayout.Bands[0].Columns["ProgressStatusText"].Hidden = onlyProgressingProjectsHidden;
			ugProjects.DisplayLayout.Bands[0].Columns["Progress"].Hidden = onlyProgressingProjectsHidden;
		}

		/// <summary>
		/// Uses the license passed in, or fetches one when none is given, and returns early when
		/// the user may not upload or no license comes back.
		/// </summary>
		private void UpdateProgressPanel(WebCompanyLicenseModel data = null)
		{
			if (!WebConnector.Instance.IsAllowedToUpload())
				return;

			data = data ?? m_licenseApiService.GetCompanyLicense();

			if (data == null)
				return;

			// Queued upload sizes are added to the used space, so the bar already counts projects
			// waiting in the queue.
			var result = WebProjectsOverviewService.CalculateSpaceUsage(
				data.SpaceTotalInBytes,
				data.SpaceUsedInBytes,
				UploadManager.Instance.GetQueuedProjectsSize());

			var usageBarUploaded = usbSpaceUsageBar.Panels["usageSpaceProgressBar"];

			usageBarUploaded.ProgressBarInfo.Minimum = 0;
			usageBarUploaded.ProgressBarInfo.Maximum = 100;
			usageBarUploaded.ProgressBarInfo.Value = result.Percentage;
			usageBarUploaded.ProgressBarInfo.FillAppearance.BackColor = result.Color;
			usageBarUploaded.ProgressBarInfo.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
			usageBarUploaded.ToolTipText = result.FormattedText;

			usbSpaceUsageBar.Panels["usageSpaceProgressText"].Text = result.FormattedText;

			// The same percentage drives the low-space banner.
			UpdateLowSpaceRemainingMessage(result.Percentage);
		}
		
		public void UpdateSettingsForLoggedUser()
		{
			var webConnector = WebConnector.Instance;
			// A null license status becomes the enum's default value rather than throwing.
			var licenseStatus = webConnector.LicenseStatus.GetValueOrDefault();

			UpdateLoggedUserInfo(webConnector.LastUsedLogin);
			UpdateLicenseStatusMessage(licenseStatus);
			UpdateControlsVisibility(licenseStatus);
		}

		private void UpdateLoggedUserInfo(string userName)
		{
			lblLoggedAs.Text = Core.Translation.Txt(CLASS_NAME, "LoggedAsLabel", "Logged as {0}", userName);
		}

		private void UpdateControlsVisibility(Web.CommonModels.Const.CompanyLicenseStatus licenseStatus)
		{
			// The grid is shown only when the company license status is Actual.
			var isSyncAvailable = licenseStatus == Web.CommonModels.Const.CompanyLicenseStatus.Actual;
			ugProjects.Visible = isSyncAvailable;
		}

		private void UpdateLicenseStatusMessage(Web.CommonModels.Const.CompanyLicenseStatus licenseStatus)
		{
			// The license is fetched only for users allowed to upload; otherwise the message is
			// built without one.
			var licenseModel = WebConnector.Instance.IsAllowedToUpload() ? m_licenseApiService.GetCompanyLicense() : null;
			var result = WebProjectsOverviewService.BuildLicenseStatusMessage(licenseStatus, WebConnector.Instance.IsAllowedToUpload(), licenseModel);

			// When the service says to return, the panel and label keep their current state.
			if (result.ShouldReturn)
				return;

			// Panel visibility is changed only for users allowed to upload; for others only the
			// text is updated.
			if (WebConnector.Instance.IsAllowedToUpload())
				upMessages.Visible = result.ShowPanel;

			lInvalidLicense.Text = result.Message;
		}

		/// <summary>
		/// usedSpace is the percentage from CalculateSpaceUsage. The banner shows at 90 or above,
		/// so 92 shows it and 89 hides it. The notify service is told only the first time it
		/// appears.
		/// </summary>
		private void UpdateLowSpaceRemainingMessage(int usedSpace)
		{
			if (!WebConnector.Instance.IsInRole(
				"COMPANY_ADMINISTRATOR",
				"SYSTEM_ADMINISTRATOR",
				"COMPANY_OPERATOR",
				"COMPANY_OPERATOR_ALL_PROJECTS",
				"VX_OPERATOR")
				|| !ShowLowSpaceReminingWarninig)
				return;

			var showLowSpaceMessage = usedSpace >= 90;
			upLowSpaceMessage.Visible = showLowSpaceMessage;

			// The single & evaluates both bools; for bool operands it gives the same result as &&.
			if (!m_lowSpaceMessageDisplayed & showLowSpaceMessage)
			{
				m_lowSpaceMessageDisplayed = true;
				m_notifyService.LowSpaceRemainingDisplayed();
			}
		}

		/// <summary>
		/// On first read it asks the notify service inside LongAction and caches the answer, so
		/// later reads do not call the service again.
		/// </summary>
		public bool ShowLowSpaceReminingWarninig
		{
			get
			{
				if (!m_showLowSpaceReminingWarninig.HasValue)
				{
					this.LongAction(() =>
					{
						m_showLowSpaceReminingWarninig = m_notifyService.IsNotifiedAboutLowSpace();
					});
				}
				return m_showLowSpaceReminingWarninig.Value;
			}
		}

		/// <summary>
		/// Asks for confirmation only while an upload or download is running; declining leaves the
		/// user logged in.
		/// </summary>
		private void btnLogOut_Click(object sender, EventArgs e)
		{
			if (UploadManager.Instance.UploadProcessInProgress || DownloadManager.Instance.DownloadProcessInProgress)
			{
				var message = Core.Translation.Txt(
					CLASS_NAME, "UploadDownloadInProgressConfirmLogout",
					"Upload and/or download projects processes are in progress. \nIf you logout now processes will be terminated.\nDo you want to proceed?");

				var title = Core.Translation.Txt(CLASS_NAME, "ConfirmLogoutTitle", "Logout");
				if (VXMessageBox.Show(message, title, MessageBoxButtons.OKCancel) != DialogResult.OK)
					return;
			}

			this.LongAction(delegate
			{
				// If LogOut returns false, the logout dialog is shown instead, and LoggedOut is
				// raised only when that dialog returns OK.
				if (WebConnector.Instance.LogOut())
				{
					LoggedOut?.Invoke(this, null);
				}
				else
				{
					if (LoginWebRegisterForm.OpenLogOutDialog(null) == DialogResult.OK)
					{
						LoggedOut?.Invoke(this, null);
					}
				}
			}, Core.Translation.Txt(CLASS_NAME, "UploadDownloadLoggingOut", "Logging out"));
		}

		/// <summary>
		/// ReInitialize is false the first time a row is set up and true when the grid sets it up
		/// again.
		/// </summary>
		private void ultraGrid1_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			var rowData = e.Row.ListObject as ProjectInfo;
			var gridRow = e.Row;

			// For rows already downloaded, a re-initialization rebuilds the buttons only when the
			// download cell is hidden; after that it always redraws the row and stops.
			if (e.ReInitialize && rowData.DownloadStatus == DownloadStatus.DOWNLOADED)
			{
				// For downloaded projects update the row buttons and refresh the grid row
				if (gridRow.Cells["DownloadProject"].Hidden)
					UpdateRowButtons(rowData, gridRow);
				gridRow.Refresh();
				return;
			}

			// Set tooltip only for the first time
			if (!e.ReInitialize)
			{
				gridRow.Cells["ActionLinkButton"].ToolTipText = _txtGridButtonProjectLinks;
				gridRow.Cells["BrowseProjectButton"].ToolTipText = _txtGridButtonBrowseProject;
				gridRow.Cells["DeleteProject"].ToolTipText = _txtGridButtonDeleteProject;
				gridRow.Cells["ProgressStatusText"].Appearance.TextVAlign = VAlign.Middle;
			}

			UpdateRowButtons(rowData, gridRow);
		}

		/// <summary>
		/// After the user edits a row, this rebuilds its buttons and rechecks column visibility and
		/// the Upload all button, since the edit may change which rows show progress.
		/// </summary>
		private void ultraGrid1_AfterRowUpdate(object sender, RowEventArgs e)
		{
			var rowData = e.Row.ListObject as ProjectInfo;
			var gridRow = e.Row;
			UpdateRowButtons(rowData, gridRow);
			UpdateColumnsVisiblitity();
			UpdateButtonsVisibility();
		}

		/// <summary>
		/// Steps run in order and later steps override earlier ones: base visibility from IsOnWeb
		/// and IsOnVX, then the SQLCE rule, then the upload status switch, then the download status
		/// switch. The two switches also write back to the model so that upload and download never
		/// both stay active.
		/// </summary>
		private void UpdateRowButtons(ProjectInfo rowData, UltraGridRow gridRow)
		{
			var isVxOperator = WebConnector.Instance.IsInRole("VX_OPERATOR");

			// This sets the column, not only the cell, so each row refresh re-applies the role and
			// tab rule for the history column.
			ugProjects.DisplayLayout.Bands[0].Columns["ProjectHistory"].Hidden = !WebConnector.Instance.IsInRole("COMPANY_ADMINISTRATOR", "SYSTEM_ADMINISTRATOR",
				"COMPANY_OPERATOR", "COMPANY_OPERATOR_ALL_PROJECTS") || ultraTabStripControl1.SelectedTab.Key == TAB_VX_KEY;

			gridRow.Cells["ProjectHistory"].ToolTipText = _txtProjectGridProjectHistory;
			gridRow.Cells["ProjectHistory"].Value = _txtProjectGridProjectHistory;

			// Link, browse and delete buttons appear only for projects on the web, and never for a
			// VX operator.
			if (rowData.IsOnWeb && !isVxOperator)
			{
				gridRow.Cells["ActionLinkButton"].Hidden = false;
				gridRow.Cells["BrowseProjectButton"].Hidden = false;
				gridRow.Cells["DeleteProject"].Hidden = false;
			}
			else
			{
				gridRow.Cells["ActionLinkButton"].Hidden = true;
				gridRow.Cells["BrowseProjectButton"].Hidden = true;
				gridRow.Cells["DeleteProject"].Hidden = true;
			}

			// Upload
			var uploadCell = gridRow.Cells["UploadProject"];
			// Activation and the row tooltip are reset on every pass so the state from an earlier
			// status does not stay.
			uploadCell.Activation = Activation.AllowEdit;
			uploadCell.Row.ToolTipText = null;
			uploadCell.Hidden = !rowData.IsOnVX;

			// SQLCE projects cannot be uploaded, so the button is hidden and the row tooltip
			// explains why.
			if (rowData.ProjectDatabaseType == "SQLCE")
			{
				uploadCell.Hidden = true;
				uploadCell.Row.ToolTipText = Core.Translation.Tip(CLASS_NAME, "UploadProjectDisabledSQLCE",
					"This is an older project, which can not be uploaded directly to Web.\r\nPlease open it first with VX");
			}

			// Download
			gridRow.Cells["DownloadProject"].Hidden = !rowData.IsOnWeb;

			var textCell = gridRow.Cells["ProgressStatusText"];
			textCell.ToolTipText = string.Empty;

			if (!string.IsNullOrEmpty(rowData.ProgressErrorText))
			{
				textCell.ToolTipText = rowData.ProgressErrorText;
			}
			else if (!string.IsNullOrEmpty(rowData.UploadErrorCustomText))
			{
				textCell.ToolTipText = rowData.UploadErrorCustomText;
			}

			// The text turns red whenever an error tooltip was set above, and black otherwise.
			textCell.Appearance.ForeColor = string.IsNullOrEmpty(textCell.ToolTipText) ? Color.Black : Color.Red;

			switch (rowData.UploadStatus)
			{
				// Setting DownloadStatus to NONE means the download switch below falls to its
				// default case. A row that enters as UPLOADING and DOWNLOADING leaves as
				// uploading, with its download caption set to Download.
				case UploadStatus.UPLOADING:
					rowData.DownloadStatus = DownloadStatus.NONE;
					gridRow.Cells["Progress"].Appearance.ForegroundAlpha = Alpha.Transparent;
					gridRow.Cells["DownloadProject"].Hidden = true;
					SetTextUploadButton(gridRow, _txtCancelButton);
					break;
				case UploadStatus.CANCELED:
				case UploadStatus.CANCELLING:
				case UploadStatus.CANCELLING_BEFORE_UPLOAD_STARTED:
					gridRow.Cells["UploadProject"].Hidden = true;
					gridRow.Cells["DownloadProject"].Hidden = true;
					break;
				// A queued upload can be cancelled, so its button reads Cancel.
				case UploadStatus.QUEUED:
					gridRow.Cells["DownloadProject"].Hidden = true;
					SetTextUploadButton(gridRow, _txtCancelButton);
					break;
				case UploadStatus.UPLOADED:
					gridRow.Cells["UploadProject"].Hidden = true;
					gridRow.Cells["DownloadProject"].Hidden = true;
					gridRow.Cells["Progress"].Appearance.ForegroundAlpha = Alpha.Opaque;
					break;
				default:
					SetTextUploadButton(gridRow, _txtUploadButton);
					break;
			}

			switch (rowData.DownloadStatus)
			{
				case DownloadStatus.DOWNLOADING:
					// Clears UploadStatus, so a download in progress wins over any upload state
					// handled by the first switch.
					rowData.UploadStatus = UploadStatus.NONE;
					gridRow.Cells["Progress"].Appearance.ForegroundAlpha = Alpha.Transparent;
					gridRow.Cells["UploadProject"].Hidden = true;
					SetTextDownloadButton(gridRow, _txtCancelButton);
					break;
				case DownloadStatus.CANCELED:
				case DownloadStatus.CANCELLING:
				case DownloadStatus.CANCELLING_BEFORE_DOWNLOAD_STARTED:
					gridRow.Cells["UploadProject"].Hidden = true;
					gridRow.Cells["DownloadProject"].Hidden = true;
					break;
				case DownloadStatus.QUEUED:
				// A downloaded project keeps a visible download cell with the Cancel caption; the
				// click handler treats DOWNLOADED as a cancel request.
				case DownloadStatus.DOWNLOADED:
					gridRow.Cells["UploadProject"].Hidden = true;
					gridRow.Cells["UploadProject"].Refresh();
					gridRow.Cells["DownloadProject"].Hidden = false;
					SetTextDownloadButton(gridRow, _txtCancelButton);
					gridRow.Cells["DownloadProject"].Refresh();
					break;
				default:
					SetTextDownloadButton(gridRow, _txtDownloadButton);
					break;
			}

			// The progress cell is hidden only when neither transfer has any status.
			gridRow.Cells["Progress"].Hidden = rowData.UploadStatus == UploadStatus.NONE &&
											   rowData.DownloadStatus == DownloadStatus.NONE;

			// Project size
			var projectSizeCell = gridRow.Cells["CheckProjectSize"];

			// A DiskUsage of 0 means the size is not known yet, so the cell acts as a button
			// asking to check it. Otherwise it shows the size string through the hidden
			// ultraTextEditor1.
			if (rowData.DiskUsage == 0)
			{
				projectSizeCell.ToolTipText = _txtCheckProjectSize;
				projectSizeCell.Value = _txtCheckProjectSize;
			}
			else
			{
				projectSizeCell.ToolTipText = rowData.ProjectSize;
				projectSizeCell.Value = rowData.ProjectSize;
				projectSizeCell.EditorComponent = ultraTextEditor1;
			}

			var projectLastModifiedDateCell = gridRow.Cells["ProjectLastModifiedDate"];
			UpdateRowLastModifiedDateButton(rowData, projectLastModifiedDateCell);
		}

		/// <summary>
		/// Colours the cell when either date is known, treating a missing date as
		/// DateTime.MinValue. For example, a local date with no web date counts as newer, so the
		/// cell turns red. When both dates are missing only the generic tooltip is set.
		/// </summary>
		private void UpdateRowLastModifiedDateButton(ProjectInfo rowData, UltraGridCell projectLastModifiedDateCell)
		{
			if (rowData.ProjectLastLocalModifiedDateTime != null || rowData.ProjectLastWebModifiedDateTime != null)
			{
				projectLastModifiedDateCell.EditorComponent = ultraTextEditor1;
				projectLastModifiedDateCell.ToolTipText = rowData.ProjectLastLocalModifiedDateTime.ToString();

				if ((rowData.ProjectLastLocalModifiedDateTime ?? DateTime.MinValue) > (rowData.ProjectLastWebModifiedDateTime ?? DateTime.MinValue))
				{
					projectLastModifiedDateCell.Appearance.BackColor = Color.Red;
					projectLastModifiedDateCell.ToolTipText = Core.Translation.Txt(CLASS_NAME, "ProjectGrid_ProjectOutOfDate", "Project on server is out of date. Local project last modified date: ");
				}
				else
				{
					projectLastModifiedDateCell.Appearance.BackColor = Color.Green;
					projectLastModifiedDateCell.ToolTipText = Core.Translation.Txt(CLASS_NAME, "ProjectGrid_ProjectUpToDate", "Project on server is up to date. Local project last modified date: ");
				}

				// The local date is appended to whichever status text was chosen above.
				projectLastModifiedDateCell.ToolTipText = projectLastModifiedDateCell.ToolTipText + rowData.ProjectLastLocalModifiedDateTime.ToString();
			}
			else
			{
				projectLastModifiedDateCell.ToolTipText = Core.Translation.Txt(CLASS_NAME, "ProjectGridLastModifiedDateToolTip", "Project last modified date");
			}
		}

		/// <summary>
		/// Button cells show their Value as the caption, so the caption and tooltip are kept the
		/// same.
		/// </summary>
		private void SetTextDownloadButton(UltraGridRow gridRow, string text)
		{
			gridRow.Cells["DownloadProject"].ToolTipText = text;
			gridRow.Cells["DownloadProject"].Value = text;

		}

		private void SetTextUploadButton(UltraGridRow gridRow, string text)
		{
			gridRow.Cells["UploadProject"].ToolTipText = text;
			gridRow.Cells["UploadProject"].Value = text;
		}

		/// <summary>
		/// Dispatches on the key of the column whose button was clicked; keys with no case do
		/// nothing.
		/// </summary>
		private void ultraGrid1_ClickCellButton(object sender, CellEventArgs e)
		{
			var rowData = (ProjectInfo)e.Cell.Row.ListObject;
			_log.Debug("{0}: ultraGrid1_ClickCellButton: {1}", rowData.ProjectName, e.Cell.Column.Key);
			switch (e.Cell.Column.Key)
			{
				case "ActionLinkButton":
					ShowProjectLinksDialog(rowData);
					break;
				case "ProjectHistory":
					ShowProjectHistoryDialog(rowData);
					break;
				case "BrowseProjectButton":
					var parentControl = Parent;
					// Looks only at the parent's direct children for a browser named
					// cProjectBrowser. It is created once and reused, and BackClicked is hooked
					// only when it is created, so the handler is never added twice.
					var projectBrowserControl = (WebProjectBrowserControl)parentControl.Controls.Find("cProjectBrowser", false).FirstOrDefault();
					if (projectBrowserControl == null)
					{
						projectBrowserControl = new WebProjectBrowserControl
						{
							Dock = DockStyle.Fill,
							Name = "cProjectBrowser"
						};

						parentControl.Controls.Add(projectBrowserControl);
						projectBrowserControl.BackClicked += projectBrowserControl_BackClicked;
					}

					// This control hides itself only when the browser loaded the project;
					// otherwise it stays visible and a message is shown.
					if (projectBrowserControl.LoadProject(rowData))
					{
						Visible = false;
						projectBrowserControl.Visible = true;
					}
					else
					{
						VXMessageBox.Show(Core.Translation.Msg(CLASS_NAME, "MessageProjectFilesNotFound", "Sorry, no files for project found."));
					}
					break;
				case "DeleteProject":
					DeleteProject(rowData);
					break;
				case "UploadProject":
					{
						// The button toggles between starting and cancelling: idle rows are queued
						// after validation, while queued or uploading rows are taken out of the
						// queue.
						if (rowData.UploadStatus != UploadStatus.UPLOADING && rowData.UploadStatus != UploadStatus.QUEUED)
						{
							if (rowData.MiraculixUpload)
							{
								VXMessageBox.Show("Please use the 'Upload Miraculix project' entry in Ribbon bar.");
								break;
							}

							// Returning here, like the break above, skips the space bar refresh at
							// the end of this case.
							if (!Validate(rowData))
								return;

							this.LongAction(delegate
							{
								UploadManager.Instance.AddProjectToUpload(rowData);
								UpdateColumnsVisiblitity();
							}, _txtAddingProjectToUploadQueue);

						}
						else
						{
							if (UploadManager.Instance.RemoveProjectFromQueue(rowData))
							{
								rowData.UploadError = UploadError.NONE;
								// A queued project becomes CANCELLING_BEFORE_UPLOAD_STARTED, while
								// an uploading one that the manager removed goes back to NONE.
								rowData.UploadStatus = rowData.UploadStatus == UploadStatus.QUEUED ? UploadStatus.CANCELLING_BEFORE_UPLOAD_STARTED : UploadStatus.NONE;
							}
							else
							{
								VXMessageBox.Show(Core.Translation.Msg(CLASS_NAME, "MessageFailedToRemoveFromQueue", "Sorry, project upload already started"));
							}
						}

						// Uses the upload manager's latest license so queued sizes are counted;
						// when that license is null, UpdateProgressPanel fetches one.
						UpdateProgressPanel(UploadManager.Instance.LatestCompanyLicense);
					}
					break;
				case "DownloadProject":
					{
						// DOWNLOADING, DOWNLOADED and QUEUED all take the cancel branch; any other
						// status starts a download after the overwrite check.
						if (rowData.DownloadStatus != DownloadStatus.DOWNLOADING && rowData.DownloadStatus != DownloadStatus.DOWNLOADED &&
							rowData.DownloadStatus != DownloadStatus.QUEUED)
						{
							if (!ValidateDownload(rowData))
								return;

							this.LongAction(delegate
							{
								DownloadManager.Instance.AddProjectToDownload(
									rowData,
									new Action(() =>
									{
										// The completion callback reapplies the filters, and skips
										// this when the grid has no layout any more.
										if (ugProjects.DisplayLayout != null)
											ugProjects.DisplayLayout.RefreshFilters();
									}));
								UpdateColumnsVisiblitity();
							}, Core.Translation.Msg(CLASS_NAME, "AddingProjectToDownloadQueue", "Adding to queue"));
						}
						else
						{
							if (DownloadManager.Instance.RemoveProjectFromQueue(rowData))
							{
								rowData.DownloadError = DownloadError.NONE;
								// A row that was DOWNLOADING returns to NONE; a QUEUED or
								// DOWNLOADED row becomes CANCELLING_BEFORE_DOWNLOAD_STARTED.
								rowData.DownloadStatus = rowData.DownloadStatus == DownloadStatus.DOWNLOADING ? DownloadStatus.NONE : DownloadStatus.CANCELLING_BEFORE_DOWNLOAD_STARTED;
							}
							else
							{
								VXMessageBox.Show(Core.Translation.Msg(CLASS_NAME, "MessageFailedToRemoveFromDownloadQueue", "Sorry, project download already started"));
							}
						}
					}
					break;
				case "CheckProjectSize":
					try
					{
						this.LongAction(delegate
						{
							UploadManager.Instance.UpdateProjectSize(rowData);
						});

						// A size still at 0 after the update is taken to mean the project folder
						// was not found.
						if (rowData.DiskUsage == 0)
							VXMessageBox.Show(Core.Translation.Msg(CLASS_NAME, "FailedToCheckProjectSizeMessage", "Sorry, Can't find project folder."));							
						
						UpdateRowButtons(rowData, e.Cell.Row);
					}
					catch (Exception ex)
					{
						// Failures are logged, reported through the progress notification with the
						// exception text, and shown to the user, so the click never throws out of
						// the handler.
						_log.Error("FailedToCheckProjectSizeLogErrorMessage", ex);
						Core.ProgressNotification.ProgressSimple(null, 1, Core.Translation.Msg(CLASS_NAME, "FailedToCheckProjectSizeLogErrorMessage", "Check project size error: ") + ex);
						VXMessageBox.Show(Core.Translation.Msg(CLASS_NAME, "FailedToCheckProjectSizeErrorMessage", "Failed to check project size. Please make sure that project exists"));
					}
					break;
				case "ProjectLastModifiedDate":
					try
					{
						this.LongAction(delegate
						{
							UploadManager.Instance.UpdateProjectLastModifiedDate(rowData);
						});

						// A null date after the update is taken to mean the project folder was not
						// found.
						if (rowData.ProjectLastModifiedDate == null)
							VXMessageBox.Show(Core.Translation.Msg(CLASS_NAME, "FailedToCheckProjectLastModifiedDateMessage", "Sorry, Can't find project folder."));

						UpdateRowButtons(rowData, e.Cell.Row);
					}
					catch (Exception ex)
					{
						_log.Error("FailedToCheckProjectLastModifiedDate", ex);
						Core.ProgressNotification.ProgressSimple(null, 1, Core.Translation.Msg(CLASS_NAME, "FailedToCheckProjectLastModifiedDateLogErrorMessage", "Check project last modified date error: ") + ex);
						VXMessageBox.Show(Core.Translation.Msg(CLASS_NAME, "FailedToCheckProjectLastModifiedDate",
								"Failed to check project last modified date. Please make sure that project exists"));
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Reverses the browse step: this control is shown again and the browser that raised the
		/// event is hidden.
		/// </summary>
		private void projectBrowserControl_BackClicked(object sender, EventArgs args)
		{
			Visible = true;
			var projectBrowserControl = sender as WebProjectBrowserControl;
			if (projectBrowserControl != null)
				projectBrowserControl.Visible = false;
		}

		/// <summary>
		/// A name rejected by the service blocks the upload. A project on both VX and the web also
		/// needs a Yes to the overwrite prompt.
		/// </summary>
		private bool Validate(ProjectInfo project)
		{
			var validationMessage = WebProjectsOverviewService.ValidateProjectNameForUpload(project.ProjectName);
			if (validationMessage != null)
			{
				VXMessageBox.Show(validationMessage);
				return false;
			}

			var message = Core.Translation.Msg(CLASS_NAME, "MsgProjectOverrideOnWeb", "This project already exists on the web. Do you want to override it?");
			var title = Core.Translation.Msg(CLASS_NAME, "MsgProjectOverrideOnWebTitle", "Override project");
			if (project.IsOnVX && project.IsOnWeb && VXMessageBox.Show(this, message, title, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return false;
			}
			return true;
		}

		private bool ValidateDownload(ProjectInfo project)
		{
			var message = Core.Translation.Msg(CLASS_NAME, "MsgProjectOverrideOnVx", "This project already exists on the VX. Do you want to override it?");
			var title = Core.Translation.Msg(CLASS_NAME, "MsgProjectOverrideOnVxTitle", "Override project");

			// A local copy counts as existing when a folder with the project name is under the
			// projects root or the row says it is on VX; the prompt is shown only if the project
			// is also on the web.
			var projectExists = Directory.Exists(Path.Combine(UISettings.Current.Presets_ProjectsRoot, project.ProjectName));
			if ((projectExists || project.IsOnVX) && project.IsOnWeb && VXMessageBox.Show(this, message, title, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deletes on the server after confirmation. A project that is also on VX stays as a
		/// local-only row with its progress and status reset and its web link removed, while a
		/// web-only project is removed from the bound list.
		/// </summary>
		private void DeleteProject(ProjectInfo row)
		{
			_log.Debug("{0}: DeleteProject", row.ProjectName);

			var message = Core.Translation.Msg(CLASS_NAME, "ConfirmMessageBodyDeleteProject", "Are you sure you want to delete project '{0}'?", row.ProjectName);
			var title = Core.Translation.Msg(CLASS_NAME, "ConfirmMessageTitleDeleteProject", "Delete project?");
			if (VXMessageBox.Show(message, title, MessageBoxButtons.OKCancel) != DialogResult.OK)
			{
				//Do not delete
				return;
			}

			bool deleted = false;
			this.LongAction(
				delegate
				{
					deleted = m_projectService.DeleteProject(row.ProjectId, row.WebProjectId);
				},
				Core.Translation.Msg(CLASS_NAME, "MessageeDeleting", "Deleting project"));

			if (deleted)
			{
				if (row.IsOnVX)
				{
					row.IsOnWeb = false;
					row.Progress = 0;
					row.UploadStatus = UploadStatus.NONE;

					ProjectHelper.DeleteUpdateWeblink(row.ProjectId);
				}
				else
				{
					m_projects.Remove(row);
				}

				// Reapplies the filters so the changed or removed row is placed by its new values,
				// then refreshes the space bar.
				ugProjects.DisplayLayout.RefreshFilters();
				UpdateProgressPanel();
			}
		}

		/// <summary>
		/// The dialog is modal, owned by the parent form, and disposed when it closes.
		/// </summary>
		private void ShowProjectLinksDialog(ProjectInfo projectInfo)
		{
			using (var dialog = new ManageProjectLinksDialog(projectInfo))
				dialog.ShowDialog(ParentForm);
		}

		private void ShowProjectHistoryDialog(ProjectInfo projectInfo)
		{
			using (var dialog = new ManageProjectHistoryDialog(projectInfo))
				dialog.ShowDialog(ParentForm);
		}

		/// <summary>
		/// Maps the tab key to the matching ProjectInfo location value; an unknown key leaves the
		/// location filter as it was.
		/// </summary>
		private void ultraTabStripControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			switch (e.Tab.Key)
			{
				case TAB_VX_KEY:
					m_locationFilter.CompareValue = ProjectInfo.LOCATION_VX;
					break;
				case TAB_WEB_KEY:
					m_locationFilter.CompareValue = ProjectInfo.LOCATION_WEB;
					break;
				case TAB_BOTH_KEY:
					m_locationFilter.CompareValue = ProjectInfo.LOCATION_BOTH;
					break;
				default:
					break;
			}

			UpdateColumnsVisiblitity();
			UpdateButtonsVisibility();
			ugProjects.DisplayLayout.RefreshFilters();
		}

		/// <summary>
		/// Upload all appears only on the VX tab and only for these roles.
		/// </summary>
		private void UpdateButtonsVisibility()
		{
			btnUploadAll.Visible = ultraTabStripControl1.SelectedTab.Key == TAB_VX_KEY &&
				WebConnector.Instance.IsInRole("VX_OPERATOR", "COMPANY_ADMINISTRATOR",
				"COMPANY_OPERATOR", "COMPANY_OPERATOR_ALL_PROJECTS", "SYSTEM_ADMINISTRATOR");
		}

		/// <summary>
		/// Raised while rows are being filtered; the button is enabled only when at least one
		/// non-group row is filtered in.
		/// </summary>
		private void ugProjects_FilterRow(object sender, FilterRowEventArgs e)
		{
			btnUploadAll.Enabled = ugProjects.Rows.FilteredInNonGroupByRowCount > 0;
		}

		/// <summary>
		/// Queues every row that is filtered in, so the current tab and name filter decide which
		/// projects go into the queue.
		/// </summary>
		private void UploadAllButton_Click(object sender, EventArgs e)
		{
			if (ContinueUploadAll())
			{
				this.LongAction(delegate
				{
					var projects = from UltraGridRow x in ugProjects.Rows.GetFilteredInNonGroupByRows() select (ProjectInfo)x.ListObject;
					foreach (var project in projects)
					{
						UploadManager.Instance.AddProjectToUpload(project);
					}
					UpdateColumnsVisiblitity();
				}, _txtAddingProjectToUploadQueue
				);
			}
		}

		/// <summary>
		/// Without a prompt the upload goes ahead. The don't-ask choice is saved whenever the box
		/// is ticked, even if the answer is No.
		/// </summary>
		private bool ContinueUploadAll()
		{
			var continueUpload = true;

			if (WebProjectsOverviewService.ShouldShowUploadAllPrompt())
			{
				var messageText = Core.Translation.Msg(CLASS_NAME, "UploadAllProjectsBoxMessage", "Do you want to upload all projects?");
				var checkboxText = Core.Translation.Msg(CLASS_NAME, "DontAskUploadAllProjectsCheckboxText", "Don't ask again");
				var result = VXMessageBox.Show(messageText, string.Empty, MessageBoxButtons.YesNo, true, checkboxText);
				continueUpload = result.DialogResult == DialogResult.Yes;

				if (result.CheckboxResult)
				{
					WebProjectsOverviewService.SaveDisableUploadAllPrompt();
				}
			}

			return continueUpload;
		}

		/// <summary>
		/// Only the name column keeps the grid's own filter UI; the location filter is added in
		/// code in the constructor.
		/// </summary>
		private void ugProjects_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			foreach (var column in ugProjects.DisplayLayout.Bands[0].Columns)
			{
				if (column.Key != ProjectNameKey)
					column.AllowRowFiltering = DefaultableBoolean.False;
			}
		}
	}
}
