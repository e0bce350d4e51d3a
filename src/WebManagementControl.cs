/*
 * A WinForms control that lists web users in one grid and shows the selected user's projects in a
 * second grid. Ticking a project's IsAssigned box adds the user to that project or removes them
 * from it. The constructor creates two web API services that share one failure handler. Every
 * server call runs inside LongAction with a progress message. The host must call LoadContent to
 * fill the users grid, while InitLayout only styles the grid, or fills it with sample rows in the
 * designer. Closing the invite form reloads the user list, and Dispose detaches every handler
 * once.
 */
using TORLATIX.Core;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.SplashScreen;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Extensions;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    public partial class WebManagementControl : BaseControl
    {
        /// <summary>
        /// Context key passed to every Translation lookup in this control.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.WinCan.WebIntegration.UI.WebManagementControl";

        /// <summary>
        /// Resolved once when the control is built, so UpdateTranslations does not refresh this
        /// text.
        /// </summary>
        private readonly string deleteUserConfirmationText =
            Core.Translation.Msg(CLASS_NAME, "WebManagementControlDeleteUserConfirmation", "Are you sure you want to delete selected user?");
        
        private readonly WebUserApiService m_webUserService;
        private readonly WebUserProjectApiService m_webUserProjectService;

        private bool m_isDisposed;

        /// <summary>
        /// The services are wired before InitializeComponent, and UpdateTranslations runs after it
        /// because it reads the grid columns that InitializeComponent creates.
        /// </summary>
        public WebManagementControl()
        {
            m_webUserService = new WebUserApiService();
            m_webUserService.OperationFailed += ServiceOperationFailed;

            m_webUserProjectService = new WebUserProjectApiService();
            m_webUserProjectService.OperationFailed += ServiceOperationFailed;

            InitializeComponent();
            UpdateTranslations();
        }

        /// <summary>
        /// Header captions start out equal to the column keys. Matching on the caption therefore
        /// finds a column only while it still shows its key, and a header that is already
        /// translated is skipped.
        /// </summary>
        public void UpdateTranslations()
        {
            buttonInviteUser.Text = Core.Translation.Txt(CLASS_NAME, "ButtonTextInviteUser", "Invite user");
            buttonDeleteUser.Text = Core.Translation.Txt(CLASS_NAME, "ButtonTextDeleteUser", "Delete user");
            userProjectsGrid.Text = Core.Translation.Txt(CLASS_NAME, "ProjectsGridTitle", "Projects");

            // The users grid has no data source yet when the constructor calls this, so its
            // columns are read from the designer-serialized band.
            foreach (UltraGridColumn gridColumn in usersGrid.DisplayLayout.BandsSerializer[0].Columns)
            {
                switch (gridColumn.Header.Caption)
                {
                    case "FirstName":
                        gridColumn.Header.Caption = Core.Translation.Txt(CLASS_NAME, "usersGridColumnFirstName", "First Name");
                        break;
                    case "LastName":
                        gridColumn.Header.Caption = Core.Translation.Txt(CLASS_NAME, "usersGridColumnLastName", "Last Name");
                        break;
                    case "Email":
                        gridColumn.Header.Caption = Core.Translation.Txt(CLASS_NAME, "usersGridColumnEmail", "Email");
                        break;
                }
            }

            foreach (UltraGridGroup gridGroup in usersGrid.DisplayLayout.BandsSerializer[0].Groups)
            {
                if (gridGroup.Header.Caption == "User") { gridGroup.Header.Caption = Core.Translation.Txt(CLASS_NAME, "usersGridGroupNameUserName", "User Name"); }
            }

            foreach (UltraGridColumn gridColumn in userProjectsGrid.DisplayLayout.Bands[0].Columns)
            {
                switch (gridColumn.Header.Caption)
                {
                    case "ProjectName":
                        gridColumn.Header.Caption = Core.Translation.Txt(CLASS_NAME, "projectsGridColumnProjectName", "Project Name");
                        break;
                    case "IsAssigned":
                        gridColumn.Header.Caption = Core.Translation.Txt(CLASS_NAME, "projectsGridColumnIsAssigned", "Is Assigned");
                        break;
                }
            }
        }
        
        /// <summary>
        /// Closes any loading box left open by a LongAction before showing the failure message,
        /// with this control as owner.
        /// </summary>
        private void ServiceOperationFailed(object sender, ResponseFailedEventArgs e)
        {
            LoadingBoxGateway.Close(false);
            VXMessageBox.Show(this, e.Message);
        }

        /// <summary>
        /// PrepareGrid must run before base.InitLayout. In the designer, sample rows are loaded
        /// first so the grid has bands to style.
        /// </summary>
        protected override void InitLayout()
        {
            if (DesignMode) { LoadFakeContent(); }
            PrepareGrid();
            base.InitLayout();
        }

        public void LoadContent()
        {
            this.LongAction(() =>
            {
                // Page 1 with a page size of int.MaxValue fetches every user in a single request.
                UsersInfo info = m_webUserService.GetUsers(1, int.MaxValue);
                usersGrid.DataSource = info.Users;
            }, Core.Translation.Txt(CLASS_NAME, "MessageUpdatingData", "Updating Data"));
        }

        private void LoadFakeContent()
        {
            usersGrid.DataSource = new List<UserInfo>
            {
                new UserInfo { Email = "email@email.pl", FirstName = "firstname", LastName = "lastName", IsRegistrationCompleted = true },
                new UserInfo { Email = "email@email.pl", FirstName = "firstname", LastName = "lastName", IsRegistrationCompleted = false },
                new UserInfo { Email = "email@email.pl", FirstName = "firstname", LastName = "lastName", IsRegistrationCompleted = true }
            };

            userProjectsGrid.DataSource = new List<UserProjectInfo>
            {
                new UserProjectInfo { ProjectName = "Project name 1", IsAssigned = true },
                new UserProjectInfo { ProjectName = "Project name 2", IsAssigned = true },
                new UserProjectInfo { ProjectName = "Project name 3", IsAssigned = true }
            };
        }

        /// <summary>
        /// With DisableFilteredOutRows, users that fail the filter stay visible but are disabled
        /// rather than hidden.
        /// </summary>
        private void PrepareGrid()
        {
            UltraGridLayout layout = usersGrid.DisplayLayout;
            UltraGridOverride overrideProperties = layout.Override;

            overrideProperties.SelectTypeCell = SelectType.None;
            overrideProperties.SelectTypeRow = SelectType.Single;
            overrideProperties.SelectTypeCol = SelectType.None;
            overrideProperties.AllowDelete = DefaultableBoolean.True;
            overrideProperties.RowAlternateAppearance.BackColor = System.Drawing.Color.White;
            overrideProperties.RowAlternateAppearance.BackColor2 = System.Drawing.Color.LightGray;
            overrideProperties.CellClickAction = CellClickAction.RowSelect;
            overrideProperties.CellAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            // The users grid is read-only, so clicking a cell only selects its row.
            usersGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            overrideProperties.RowFilterAction = RowFilterAction.DisableFilteredOutRows;
            // The designer's sample rows skip the filter, which needs the real
            // IsRegistrationCompleted column.
            if (DesignMode) { return; }

            // Only users with a completed registration stay enabled; pending users are greyed out.
            layout.BandsSerializer[0].ColumnFilters["IsRegistrationCompleted"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
        }

        /// <summary>
        /// CellClickAction.RowSelect combined with single-row selection means Selected.Rows[0] is
        /// the row just clicked.
        /// </summary>
        private void userGrid_ClickCellAction(object sender, ClickCellEventArgs e)
        {
            if (usersGrid.Selected.Rows.Count > 0)
            {
                string userId = Convert.ToString(usersGrid.Selected.Rows[0].Cells[nameof(UserInfo.Id)].Value);
                bool isRegistrationCompleted = Convert.ToBoolean(usersGrid.Selected.Rows[0].Cells[nameof(UserInfo.IsRegistrationCompleted)].Value);

                this.LongAction(() =>
                {
                    // A null project name applies no name filter, and int.MaxValue returns all of
                    // the user's projects on one page.
                    UserProjectsInfo info = m_webUserProjectService.GetUserProjects(userId: userId, projectName: null, page: 1, pageSize: int.MaxValue);
                    userProjectsGrid.DataSource = info.Projects;
                }, Core.Translation.Txt(CLASS_NAME, "MessageUpdatingData", "Updating Data"));
            }
            else { userProjectsGrid.DataSource = new List<UserProjectInfo>(); }
        }

        /// <summary>
        /// ProjectName is NoEdit and the id columns are hidden, so in practice this fires for
        /// IsAssigned edits.
        /// </summary>
        private void IsAssignedChanged(object sender, CellEventArgs e)
        {
            // The cell's Text already holds the new checkbox state, for example "True" when the
            // box is ticked, while Value still holds the old state.
            var isAssigning = Convert.ToBoolean(e.Cell.Text);
            // The assigned user is the one whose projects the grid shows, which each project row
            // carries; the selection in usersGrid may have been cleared or moved since.
            string userId = Convert.ToString(e.Cell.Row.Cells[nameof(UserProjectInfo.UserId)].Value);
            string projectId = Convert.ToString(e.Cell.Row.Cells[nameof(UserProjectInfo.ProjectId)].Value);

            this.LongAction(() =>
            {
                // The cell is set to the outcome from the server. Unticking with a successful
                // delete stores !true, which is false, while a failed delete stores true and the
                // box is ticked again. Ticking stores the Add result directly, so a failed add
                // unticks the box.
                if (!isAssigning) { e.Cell.Value = !m_webUserProjectService.DeleteUserFromProject(userId: userId, projectId: projectId); }
                else { e.Cell.Value = m_webUserProjectService.AddUserToProject(userId: userId, projectId: projectId); }
            }, Core.Translation.Txt(CLASS_NAME, "MessageUpdatingData", "Updating Data"));
        }

        private void buttonDeleteUser_Click(object sender, EventArgs e)
        {
            // Nothing happens when no user is selected.
            if (usersGrid.Selected.Rows.Count == 0) { return; }

            string userId = Convert.ToString(usersGrid.Selected.Rows[0].Cells[nameof(UserInfo.Id)].Value);

            // Button2 makes No the default, so pressing Enter does not delete the user.
            if (VXMessageBox.Show(deleteUserConfirmationText, Database.TORLATIXCommon.Application.Title,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.LongAction(() =>
                {
                    // The row leaves the grid only after the server confirms the delete, and
                    // prompt false skips the grid's own confirmation.
                    if (m_webUserService.DeleteUser(userId))
                    {
                        usersGrid.Selected.Rows[0].Delete(prompt: false);
                    }
                });
            }
        }

        /// <summary>
        /// The form is shown modeless, so this handler returns at once and the Closed event does
        /// the follow-up work.
        /// </summary>
        private void buttonInviteUser_Click(object sender, EventArgs e)
        {
            WebInviteUserForm form = new WebInviteUserForm();
            form.Closed += inviteUserForm_Closed;
            form.Show();
        }

        /// <summary>
        /// Unsubscribes and disposes the form that raised the event. It then reloads all users
        /// whether or not anyone was invited.
        /// </summary>
        private void inviteUserForm_Closed(object sender, EventArgs e)
        {
            WebInviteUserForm form = (WebInviteUserForm)sender;
            form.Closed -= inviteUserForm_Closed;
            form.Dispose();
            LoadContent();
        }

        private void usersGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // ListObject is cast to UserInfo, so the users grid must be bound to UserInfo items.
            if (((UserInfo)e.Row.ListObject).IsRegistrationCompleted == false)
            {
                e.Row.ToolTipText = Core.Translation.Txt(CLASS_NAME, "WaitingForConfirmingRegistration", "Waiting for confirming registration");
            }
        }
                
        protected override void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops, including the call to
            // base.Dispose.
            if (m_isDisposed) { return; }
            m_isDisposed = true;

            // Managed cleanup runs only on explicit disposal. Handlers are removed before the
            // grids are disposed, and the services are unhooked from this control's failure
            // handler.
            if (disposing)
            {
                usersGrid.InitializeRow -= usersGrid_InitializeRow;
                usersGrid.ClickCell -= userGrid_ClickCellAction;
                buttonInviteUser.Click -= buttonInviteUser_Click;
                buttonDeleteUser.Click -= buttonDeleteUser_Click;
                userProjectsGrid.CellChange -= IsAssignedChanged;
                usersGrid.Dispose();
                userProjectsGrid.Dispose();
                m_webUserService.OperationFailed -= ServiceOperationFailed;
                m_webUserProjectService.OperationFailed -= ServiceOperationFailed;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
