/*
 * Builds a project-history dialog. On construction it fetches the project's log entries once from
 * WebProjectApiService and splits them into three groups: download, view and shared. Each group is
 * bound to its own grid, and each non-empty group adds one entry to the type combo box. Changing
 * the combo's selection shows only the grid whose value matches. Service failures close the
 * loading box and report the message. UpdateTranslations sets the dialog title, grid captions and
 * column headers.
 */
using TORLATIX.Core;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using ValvaRia.SharedResources.Globalization;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public partial class ManageProjectHistoryDialog : Form
    {
        #region Fields

        /// <summary>
        /// Scope key passed to every Translation.Txt call in this class, so all of its texts are
        /// looked up under one name.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.ManageProjectHistoryDialog";
        private readonly WebProjectApiService _projectService;
        private readonly ProjectInfo _projectInfo;
        /// <summary>
        /// Holds the full list from the last fetch. LoadData never leaves it null, because a null
        /// result is replaced by an empty list.
        /// </summary>
        private BindingList<Model.ProjectLog> _history;
        /// <summary>
        /// Set on the first Dispose call so that any later call returns at once.
        /// </summary>
        private bool _isDisposed;

        #endregion Fields

        #region Constructors

        public ManageProjectHistoryDialog(ProjectInfo projectInfo)
        {
            // Must run first, because UpdateTranslations and LoadData both read and change the
            // grids and combo it creates.
            InitializeComponent();

            _projectInfo = projectInfo;
            
            _projectService = new WebProjectApiService();
            // Subscribed before LoadData, so a failure during the first fetch already reaches
            // ServiceOprerationFailed.
            _projectService.OperationFailed += ServiceOprerationFailed;

            UpdateTranslations();

            this.LoadData();
        }

        #endregion Constructors

        #region Eventhandling

        private void ServiceOprerationFailed(object sender, ResponseFailedEventArgs e)
        {
            // Closes the loading box before showing the message, with this dialog as the message's
            // owner.
            LoadingBoxGateway.Close(false);

            TORLATIX.Core.UI.MessageDialogs.VXMessageBox.Show(this, e.Message);
            
            return;
        }

        #endregion Eventhandling

        #region Eventhandling-Methods

        public void UpdateTranslations()
        {
            // The designer gives the download and shared grids a height of 0. Setting 190 here
            // matches the view grid, so whichever grid is shown has the same size.
            DownloadHistoryGrid.Height = 190;
            SharedHistoryGrid.Height = 190;
            
            this.Text = Translation.Txt(CLASS_NAME, "DialogHeaderText", "Project history");
            DownloadHistoryGrid.Text = Translation.Txt(CLASS_NAME, "GridDownloadCaption", "Download History");
            ViewHistoryGrid.Text = Translation.Txt(CLASS_NAME, "GridViewedCaption", "Viewed History");
            SharedHistoryGrid.Text = Translation.Txt(CLASS_NAME, "GridSharedCaption", "Shared History");
            
            // Headers are matched by their current caption, taken as the column key "DateTxt" or
            // "Text". Once translated, a caption no longer matches, so a second call leaves it
            // unchanged.
            foreach (var column in ViewHistoryGrid.DisplayLayout.Bands[0].Columns)
            {
                switch (column.Header.Caption)
                {
                    case "DateTxt":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "historyGridDate", "Date");
                        break;
                    case "Text":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "historyGridText", "Activity");
                        break;
                }
            }

            foreach (var column in DownloadHistoryGrid.DisplayLayout.Bands[0].Columns)
            {
                switch (column.Header.Caption)
                {
                    case "DateTxt":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "historyGridDate", "Date");
                        break;
                    case "Text":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "historyGridText", "Activity");
                        break;
                }
            }

            foreach (var column in SharedHistoryGrid.DisplayLayout.Bands[0].Columns)
            {
                switch (column.Header.Caption)
                {
                    case "DateTxt":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "historyGridDate", "Date");
                        break;
                    case "Text":
                        column.Header.Caption = Translation.Txt(CLASS_NAME, "historyGridText", "Activity");
                        break;
                }
            }
        }

        #endregion Eventhandling-Methods

        #region Methods

        private void CloseButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadData()
        {
            this.LongAction(delegate
            {
                // Clears the label and hides all three grids first, so only groups with data
                // become visible below.
                NoDataLabel.Text = string.Empty;
                DownloadHistoryGrid.Visible = false;
                ViewHistoryGrid.Visible = false;
                SharedHistoryGrid.Visible = false;

                SharedHistoryGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                ViewHistoryGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
                DownloadHistoryGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

                // A null result becomes an empty list. All three groups then come out empty and
                // the no-data text is shown.
                _history = _projectService.GetProjectHistory(_projectInfo.ProjectId, _projectInfo.WebProjectId) ?? new BindingList<Model.ProjectLog>();
                // Each group is a list taken from _history, as a binding source cannot rewind a
                // deferred query under Mono. Each group takes two log types, for example Downloaded
                // and DataDelivery both land in the download grid.
                var downloadHistory = _history.Where(h => h.Type == WebProjectLogType.Downloaded || h.Type == WebProjectLogType.DataDelivery).ToList();
                projectDownloadHistoryBindingSource.DataSource = downloadHistory;
                var viewHistory = _history.Where(h => h.Type == WebProjectLogType.Viewed || h.Type == WebProjectLogType.Displayed).ToList();
                projectViewHistoryBindingSource.DataSource = viewHistory;
                var sharedHistory = _history.Where(h => h.Type == WebProjectLogType.Shared || h.Type == WebProjectLogType.Created).ToList();
                projectSharedHistoryBindingSource.DataSource = sharedHistory;

                var typeTexts = new List<object>();

                // Items are added in the fixed order download, view, shared. For example, two
                // Viewed entries and one Created entry give two combo items, Viewed then Shared,
                // while the download grid stays hidden.
                if (downloadHistory.Count() > 0)
                {
                    DownloadHistoryGrid.Visible = true;
                    typeTexts.Add(new { Text = Translation.Txt(CLASS_NAME, "GridDownloadCaption", "Download History"), Value = "DownloadCaption"});
                }

                if (viewHistory.Count() > 0)
                {
                    ViewHistoryGrid.Visible = true;
                    typeTexts.Add(new { Text = Translation.Txt(CLASS_NAME, "GridViewedCaption", "Viewed History"), Value = "ViewedCaption" });
                }

                if (sharedHistory.Count() > 0)
                {
                    SharedHistoryGrid.Visible = true;
                    typeTexts.Add(new { Text = Translation.Txt(CLASS_NAME, "GridSharedCaption", "Shared History"), Value = "SharedCaption" });
                }

                // True only when all three groups are empty. The combo then gets an empty list and
                // the label explains why.
                if(typeTexts.Count < 1)
                {
                    NoDataLabel.Text = Translation.Txt(CLASS_NAME, "ProjectHistory", "There is no data to show.");
                }

                // The Value strings in these items must equal the ones compared in
                // historyTypeCombo_SelectedIndexChanged, or no grid will match.
                historyTypeCombo.DataSource = typeTexts;
            });
        }

        /// <summary>
        /// Removes the handlers this form added to the service, button and combo, then disposes the
        /// designer container holding the binding sources, before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;

            _isDisposed = true;

            if (disposing)
            {
                if (_projectService != null)
                {
                    _projectService.OperationFailed -= ServiceOprerationFailed;
                }

                btnNavigation.Click -= CloseButtonClick;
                historyTypeCombo.SelectedIndexChanged -= historyTypeCombo_SelectedIndexChanged;

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Methods

        private void historyTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue holds the Value string of the chosen item. A null value leaves all
            // three grids hidden.
            var type = (string)((ComboBox)sender).SelectedValue;

            // Each grid is visible only when its value matches, so at most one grid shows at a
            // time.
            DownloadHistoryGrid.Visible = type == "DownloadCaption";
            ViewHistoryGrid.Visible = type == "ViewedCaption";
            SharedHistoryGrid.Visible = type == "SharedCaption";
        }
    }
}
