/*
 * Tests the Web settings tab controls one by one against the fixture's server. It covers user
 * management with invitations, deletion and project assignment, the company profile and logo, the
 * user settings and profile, and the account's licence and space bar. Each test hosts its control
 * through Shown, which docks it in a shown form and pumps messages before the body runs. The body
 * then drives the control through named child controls and grid events raised by reflection. The
 * constructor clears queued answers and recorded texts, sets OK as the default message answer and
 * signs in as the company administrator. Dispose clears the default and signs out.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudServer;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinProgressBar;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Xunit;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>
    /// The tabs of the Web settings window. The licence stand-in hides tabs 1 to 6, so each test loads the
    /// tab's control itself, signed in as the company administrator.
    /// </summary>
    public class SettingsTabsTests : IClassFixture<CloudFixture>, IDisposable
    {
        private readonly CloudFixture cloud;

        public SettingsTabsTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            VXMessageBox.Answers.Clear();
            VXMessageBox.Texts.Clear();
            VXMessageBox.DefaultAnswer = DialogResult.OK;
            Assert.True(new WebAccountService().Login("admin@demo-pipes.test", "secret", false));
        }

        public void Dispose()
        {
            VXMessageBox.DefaultAnswer = null;
            WebConnector.Instance.LogOut();
        }

        [Fact]
        public void ManagementListsTheUsersAndMarksTheUnregistered()
        {
            // Inviting through the API creates a user on the server who has not registered yet.
            Assert.True(new WebUserApiService().InviteUser("Una", "Unregistered", "END_USER", "una@demo-pipes.test", 0, false));
            Run(() => Shown(new WebManagementControl(), control =>
            {
                control.LoadContent();
                var grid = Find<UltraGrid>(control, "usersGrid");
                var una = grid.Rows.Single(r => Equals(r.GetCellValue("Email"), "una@demo-pipes.test"));
                // The grid lists every user of company 1 on the server, the unregistered one
                // included.
                Assert.Equal(cloud.Server.Users.Count(u => u.CompanyId == 1), grid.Rows.Count);
                // The unregistered user's row stays in Rows but is not among the filtered-in rows,
                // and its tooltip says why.
                Assert.DoesNotContain(una, grid.Rows.GetFilteredInNonGroupByRows());
                Assert.Equal("Waiting for confirming registration", una.ToolTipText);
            }));
        }

        [Fact]
        public void DeleteUserRemovesTheUserOnlyAfterTheConfirmation()
        {
            Assert.True(new WebUserApiService().InviteUser("Del", "Etable", "END_USER", "del@demo-pipes.test", 0, false));
            Run(() => Shown(new WebManagementControl(), control =>
            {
                control.LoadContent();
                var grid = Find<UltraGrid>(control, "usersGrid");
                // Delete acts on the selected row, so that row is selected first.
                Select(grid, grid.Rows.Single(r => Equals(r.GetCellValue("Email"), "del@demo-pipes.test")));

                // A No to the confirmation must leave the user on the server. The queued Yes then
                // lets the second click delete the user from both the server and the grid.
                VXMessageBox.Answers.Enqueue(DialogResult.No);
                Click(Find<Control>(control, "buttonDeleteUser"));
                Assert.Contains(cloud.Server.Users, u => u.Email == "del@demo-pipes.test");

                VXMessageBox.Answers.Enqueue(DialogResult.Yes);
                Click(Find<Control>(control, "buttonDeleteUser"));
                Assert.DoesNotContain(cloud.Server.Users, u => u.Email == "del@demo-pipes.test");
                Assert.DoesNotContain(grid.Rows, r => Equals(r.GetCellValue("Email"), "del@demo-pipes.test"));
                Assert.Contains("Are you sure you want to delete selected user?", VXMessageBox.Texts);
            }));
        }

        [Fact]
        public void TheCheckBoxAssignsAndUnassignsAProject()
        {
            // The project is added straight to the server's list, under the lock, so the projects
            // grid offers it.
            lock (cloud.Server.Sync) cloud.Server.Projects.Add(new ProjectRecord { Id = 900, CompanyId = 1, Name = "Assignment test", Complete = true });
            Run(() => Shown(new WebManagementControl(), control =>
            {
                control.LoadContent();
                var users = Find<UltraGrid>(control, "usersGrid");
                // Selecting a user fills the projects grid with that user's assignment for each
                // project.
                Select(users, users.Rows.Single(r => Equals(r.GetCellValue("Email"), "enduser@demo-pipes.test")));
                var projects = Find<UltraGrid>(control, "userProjectsGrid");
                var row = projects.Rows.Single(r => Equals(r.GetCellValue("ProjectName"), "Assignment test"));

                Toggle(projects, row, "IsAssigned");
                // Assignments are kept as pairs of user id and project id, so this pair stands for
                // the selected user and project 900.
                Assert.Contains((6, 900), cloud.Server.ProjectAssignments);
                Assert.Equal(true, row.GetCellValue("IsAssigned"));

                Toggle(projects, row, "IsAssigned");
                Assert.DoesNotContain((6, 900), cloud.Server.ProjectAssignments);

                // After a refresh of the users, which clears their selection, the shown list still assigns its user.
                control.LoadContent();
                Toggle(projects, row, "IsAssigned");
                Assert.Contains((6, 900), cloud.Server.ProjectAssignments);
            }));
        }

        [Fact]
        public void TheInviteFormChecksItsFieldsAndTheListThenShowsTheInvitedUser()
        {
            Run(() => Shown(new WebManagementControl(), control =>
            {
                control.LoadContent();
                Click(Find<Control>(control, "buttonInviteUser"));
                // The invite form is open while the test goes on, so it is found among the open
                // forms.
                var form = Application.OpenForms.OfType<WebInviteUserForm>().Single();
                Find<TextBox>(form, "txtFirstName").Text = "Iris";
                Find<TextBox>(form, "txtLastName").Text = "Invited";
                Find<ComboBox>(form, "cmbUserRole").SelectedValue = "COMPANY_OPERATOR";
                Find<TextBox>(form, "integerControlAutoUnassignAfter").Text = "14";
                // An empty address and one without an at sign are both refused with the same
                // message, the form stays open and nothing reaches the server.
                foreach (var email in new[] { "", "not-an-address" })
                {
                    Find<TextBox>(form, "txtEmail").Text = email;
                    Click(Find<Control>(form, "btnSendInvitation"));
                    Assert.Equal("Invalid data entered. Please review your input and try again", VXMessageBox.Texts.Last());
                    Assert.False(form.IsDisposed);
                }
                Assert.DoesNotContain(cloud.Server.Users, u => u.FirstName == "Iris");

                Find<TextBox>(form, "txtEmail").Text = "iris@demo-pipes.test";
                Click(Find<Control>(form, "btnSendInvitation"));

                // After a valid invitation the form disposes itself, which the test waits for.
                Assert.True(Until(() => form.IsDisposed));
                var invited = cloud.Server.Users.Single(u => u.Email == "iris@demo-pipes.test");
                Assert.False(invited.Registered);
                Assert.Equal(new[] { "COMPANY_OPERATOR" }, invited.Roles);
                // The text 14 typed in the auto-unassign box arrives on the server as
                // AutoUnassignAfterDays.
                Assert.Equal(14, invited.AutoUnassignAfterDays);
                Assert.Contains(Find<UltraGrid>(control, "usersGrid").Rows, r => Equals(r.GetCellValue("Email"), "iris@demo-pipes.test"));
            }));
        }

        [Fact]
        public void CompanyProfileLoadsSavesAfterTheChecksAndDiscards()
        {
            Run(() => Shown(new WebSettingsCompanyControl(), control =>
            {
                var company = cloud.Server.Companies[0];
                // LoadData fills the fields from the server's first company, whose name the name
                // box must show.
                control.LoadData();
                var name = Find<TextBox>(control, "tbName");
                var street = Find<TextBox>(control, "tbStreet");
                Assert.Equal(company.Name, name.Text);

                street.Text = "1 Harbour Road";
                // Save writes to the server record at once and confirms with a message.
                Click(Find<Control>(control, "btnSave"));
                Assert.Equal("1 Harbour Road", company.Street);
                Assert.Equal("The company data has been saved successfully.", VXMessageBox.Texts.Last());

                var email = Find<TextBox>(control, "tbEmail");
                // The cases are an empty name, an empty email and an email without an at sign.
                // Each save must be refused and leave the saved street, and the field is put back
                // before the next case.
                foreach (var (field, text) in new[] { (name, ""), (email, ""), (email, "office-at-nowhere") })
                {
                    var before = field.Text;
                    field.Text = text;
                    street.Text = "2 Refused Road";
                    Click(Find<Control>(control, "btnSave"));
                    Assert.Equal("1 Harbour Road", company.Street);
                    field.Text = before;
                }

                // Yes confirms the discard, which restores the last saved street in place of the
                // refused one.
                VXMessageBox.Answers.Enqueue(DialogResult.Yes);
                Click(Find<Control>(control, "btnDiscard"));
                Assert.Equal("1 Harbour Road", street.Text);

                // Removing the token on the server makes this save fail as signed out.
                lock (cloud.Server.Sync) cloud.Server.Tokens.Remove(WebConnector.Instance.Token);
                street.Text = "3 Expired Road";
                Click(Find<Control>(control, "btnSave"));
                Assert.Equal("You are not signed in.", VXMessageBox.Texts.Last());
            }));
        }

        [Fact]
        public void AChosenLogoIsUploadedAndThenShown()
        {
            var logo = Path.Combine(cloud.Root, "logo.png");
            // An 8 by 6 image lets the test check the shown picture's size after the upload.
            using (var image = new Bitmap(8, 6)) image.Save(logo);
            Run(() => Shown(new WebSettingsCompanyControl(), control =>
            {
                control.LoadData();
                // What the file dialog leaves when a file is chosen.
                ((OpenFileDialog)typeof(WebSettingsCompanyControl).GetField("ofdLogo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control)).FileName = logo;
                Find<TextBox>(control, "tbLogoFile").Text = logo;

                Click(Find<Control>(control, "btnUpload"));

                // The server's stored logo must match the chosen file byte for byte. Afterwards
                // the picture shows it and the file box is emptied.
                Assert.Equal(File.ReadAllBytes(logo), File.ReadAllBytes(cloud.Server.Companies[0].LogoFile));
                Assert.Equal(new Size(8, 6), Find<PictureBox>(control, "pbLogo").Image.Size);
                Assert.Equal("", Find<TextBox>(control, "tbLogoFile").Text);
                Assert.Equal("The company logo has been uploaded successfully.", VXMessageBox.Texts.Last());
            }));
        }

        [Fact]
        public void UserSettingsLoadSaveAndDiscard()
        {
            Run(() => Shown(new WebUserSettingsControl(), control =>
            {
                // User 2 is the server record that the control loads for the signed-in
                // administrator.
                var user = cloud.Server.Users.Single(u => u.Id == 2);
                control.LoadData();
                var currency = Find<ComboBox>(control, "cbCurrency");
                Assert.Equal(user.Currency, currency.Text);
                Assert.Equal(5, currency.Items.Count);

                currency.Text = "GBP";
                Find<TextBox>(control, "integerDirectLinksPeriod").Text = "12";
                Find<CheckBox>(control, "uceIsRssFeed").Checked = true;
                Click(Find<Control>(control, "btnSave"));
                // DirectLinksPeriod is a nullable int on the server, hence the cast in the
                // expected tuple.
                Assert.Equal(("GBP", (int?)12, true), (user.Currency, user.DirectLinksPeriod, user.IsRssFeed));

                currency.Text = "CHF";
                // Discard, once confirmed, brings back the saved GBP over the unsaved CHF.
                VXMessageBox.Answers.Enqueue(DialogResult.Yes);
                Click(Find<Control>(control, "btnDiscard"));
                Assert.Equal("GBP", currency.Text);
            }));
        }

        [Fact]
        public void TheExchangeMediaNeedTheExchangeFolderAndTheLinkDaysStayInRange()
        {
            Run(() => Shown(new WebUserSettingsControl(), control =>
            {
                control.LoadData();
                CheckBox folder = Find<CheckBox>(control, "uceUploadExchangeFolder"), media = Find<CheckBox>(control, "uceUploadExchangeMedia");
                folder.Checked = true;
                media.Checked = true;
                Assert.True(media.Enabled);
                // Clearing the exchange folder also clears and disables the media box, which can
                // only be ticked with the folder.
                folder.Checked = false;
                Assert.False(media.Checked);
                Assert.False(media.Enabled);

                var days = Find<TextBox>(control, "integerDirectLinksPeriod");
                // Each pair is the typed text and the text the box keeps: 12000 is capped to
                // 10000, -5 is raised to 0, blanks become empty, and 250 stays.
                foreach (var (typed, kept) in new[] { ("12000", "10000"), ("-5", "0"), ("  ", ""), ("250", "250") })
                {
                    days.Text = typed;
                    Assert.Equal(kept, days.Text);
                }
            }));
        }

        [Fact]
        public void UserProfileShowsTheSignedInUserAsTheServerHoldsIt()
        {
            // The name is changed on the server only, so the label showing it proves that the
            // control reads the server.
            lock (cloud.Server.Sync) cloud.Server.Users.Single(u => u.Id == 2).LastName = "Admin-Smith";
            Run(() => Shown(new WebSettingsUserControl(), control =>
            {
                control.LoadData();
                Assert.Equal("Admin-Smith", Find<Label>(control, "lblLastName").Text);
                Assert.Equal("admin@demo-pipes.test", Find<Label>(control, "lblEmail").Text);
                Assert.Equal("Demo Pipes Ltd", Find<Label>(control, "lblCompany").Text);
                Assert.Equal("COMPANY_ADMINISTRATOR", Find<Label>(control, "lblRoles").Text);
            }));
        }

        [Fact]
        public void AccountShowsTheLicenceTheSpaceAndOneCardPerPlan()
        {
            Run(() => Shown(new WebAccountControl(), control =>
            {
                control.LoadData();
                Assert.Equal("ValvaRia (no licence)", Find<Label>(Find<Control>(control, "uplAccountInfo"), "lblLicenseName").Text);
                var bar = Find<UltraProgressBar>(control, "upbUsedSpace");
                // For this company the bar stands at 100 and shows red.
                Assert.Equal((100, Color.Red), (bar.Value, bar.FillAppearance.BackColor));
                var cards = Find<Control>(control, "uplUpgradePanel").Controls.Find("lblLicenseName", true).Select(l => l.Text);
                // There is one card per licence the API returns, in the same order, each titled by
                // a lblLicenseName label found at any depth.
                Assert.Equal(new WebLicenseApiService().GetLicenses().Select(l => l.Name), cards);
                var buttons = control.Controls.Find("btnUpgrade", true);
                // Every Upgrade button found anywhere in the control reads Upgrade and is enabled.
                Assert.All(buttons, b => Assert.Equal(("Upgrade", true), (b.Text, b.Enabled)));
            }));
        }

        /// <summary>
        /// The value is the used share of the total as a percentage, shown as 100 when the total is
        /// 0. So 50 of 100 gives 50 and YellowGreen, 90 of 100 gives 90 and DarkOrange, and 5 of 0
        /// gives 100 and Red.
        /// </summary>
        [Theory]
        [InlineData(50, 100, 50, "YellowGreen")]
        [InlineData(90, 100, 90, "DarkOrange")]
        [InlineData(5, 0, 100, "Red")]
        public void TheSpaceBarColourFollowsTheShareUsed(long used, long total, int value, string colour)
        {
            Run(() =>
            {
                using (var control = new WebAccountControl())
                {
                    var license = new WebCompanyLicenseModel { LicenseName = "Test", SpaceUsedInBytes = used, SpaceTotalInBytes = total };
                    // SetData is private, so the licence model is handed in by reflection without
                    // calling the server.
                    typeof(WebAccountControl).GetMethod("SetData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { license });
                    var bar = Find<UltraProgressBar>(control, "upbUsedSpace");
                    Assert.Equal((value, Color.FromName(colour)), (bar.Value, bar.FillAppearance.BackColor));
                }
            });
        }

        /// <summary>Shows the control in a form (grids bind and select only with a handle) and runs the body on it.</summary>
        internal static void Shown<T>(T control, Action<T> body) where T : Control
        {
            // DoEvents processes the messages from Show, so binding and layout are done before the
            // body reads the control.
            using (var form = new Form { ClientSize = new Size(660, 600) })
            {
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();
                body(control);
            }
        }

        /// <summary>
        /// Each grid holds one DataGridView, which the row helpers drive directly.
        /// </summary>
        private static DataGridView View(UltraGrid grid) => grid.Controls.OfType<DataGridView>().Single();

        /// <summary>Clicks the row's first visible cell, as the user selects a row.</summary>
        private static void Select(UltraGrid grid, UltraGridRow row)
        {
            var view = View(grid);
            view.ClearSelection();
            // The row is selected first, then OnCellClick is raised for column 0, so the control's
            // click handling finds that row selected.
            view.Rows[row.Index].Selected = true;
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
        }

        /// <summary>Clicks a check box cell, which ticks or clears it.</summary>
        private static void Toggle(UltraGrid grid, UltraGridRow row, string key)
        {
            var view = View(grid);
            var cell = view.Rows[row.Index].Cells[key];
            // The check cell is made current before its content-click is raised, as a real click
            // would leave it.
            view.CurrentCell = cell;
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new DataGridViewCellEventArgs(cell.ColumnIndex, row.Index) });
        }
    }
}
