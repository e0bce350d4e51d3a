/*
 * Tests the sign-in paths: the sign-in panel with the service's sign-in page, and the
 * name-and-password control that also registers a company and requests a password reminder. Each
 * test runs on its own UI thread through UiDriver.Run, and WhenOpen timers deal with windows the
 * flow opens, closing the projects window or reading and closing message boxes. The constructor
 * makes the server complete sign-ins as user 2, sets a 30-second time-out and answers message
 * boxes with OK; Dispose clears that answer and signs out so each test starts signed out.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.UI;
using Xunit;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>Sign-in through the sign-in panel and the service's sign-in page, and with a name and password.</summary>
    public class LoginTests : IClassFixture<CloudFixture>, IDisposable
    {
        /// <summary>
        /// The account name expected in the labels and used for password sign-ins.
        /// </summary>
        private const string Admin = "admin@demo-pipes.test";
        private readonly CloudFixture cloud;

        public LoginTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            // User 2 completes the server's sign-in page; the time-out test sets 0 so its first
            // sign-in never completes.
            cloud.Server.SignInUserId = 2;
            // Reset for each test because the time-out test shortens it.
            WebLoginHandler.TimeOut = TimeSpan.FromSeconds(30);
            // Message boxes are answered OK automatically unless a test queues other answers.
            VXMessageBox.DefaultAnswer = DialogResult.OK;
        }

        public void Dispose()
        {
            VXMessageBox.DefaultAnswer = null;
            // Signs out so the next test does not start already signed in.
            WebConnector.Instance.LogOut();
        }

        [Fact]
        public void SignInFromTheSettingsWindowShowsUserLicenceAndTabs()
        {
            Run(() =>
            {
                using (var form = new WebSettingsForm())
                using (WhenOpen<WebProjectManageForm>(f => f.Close()))
                {
                    form.Show();
                    TORLATIX.ValvaRia.WCProject.MainForm = form;
                    var panel = Find<WebReadyLoginPanel>(form, "webReadyLoginPanel1");
                    // The panel is shown asynchronously after the form appears.
                    Assert.True(Until(() => panel.Visible));

                    // The asserts right after Click expect the sign-in to be finished when the
                    // click returns.
                    Click(panel);

                    Assert.True(Find<WebSettingsControl>(form, "webSettingsControl").Visible);
                    Assert.Equal("Logged as " + Admin, Find<Control>(form, "lblLoggedAs").Text);
                    Assert.StartsWith("There is no valid license", Find<Label>(form, "lInvalidLicense").Text);
                    var tabs = Find<UltraTabControl>(form, "utcWebSettings").Tabs;
                    // Without a valid licence, only the Backup tab of the six is visible.
                    Assert.Equal(new[] { "Backup" }, Enumerable.Range(0, 6).Select(i => tabs[i]).Where(t => t.Visible).Select(t => t.Text));
                    // Every notification of user 2 ends up marked as shown.
                    Assert.True(Until(() => cloud.Server.Notifications.Where(n => n.UserId == 2).All(n => n.Shown)));
                }
            });
        }

        [Fact]
        public void AfterSignInFromThePanelTheProjectsWindowOpensAndAfterLoginRuns()
        {
            Run(() =>
            {
                int projectWindows = 0, afterLogin = 0;
                using (var form = new Form())
                using (WhenOpen<WebProjectManageForm>(f => { projectWindows++; f.Close(); }))
                {
                    // AfterLogin counts runs of the handler; the test expects exactly one.
                    var control = new WebIntegrationControl { Dock = DockStyle.Fill, AfterLogin = (s, e) => afterLogin++ };
                    form.Controls.Add(control);
                    form.Show();
                    TORLATIX.ValvaRia.WCProject.MainForm = form;
                    var panel = Find<WebReadyLoginPanel>(form, "webReadyLoginPanel1");
                    Assert.True(Until(() => panel.Visible));

                    Click(panel);

                    Assert.True(WebConnector.Instance.IsLogged);
                    Assert.Equal(1, afterLogin);
                    // One sign-in opens the projects window once.
                    Assert.Equal(1, projectWindows);
                }
            });
        }

        [Fact]
        public void ASignInThatTimesOutShowsItsMessageAndTheNextClickSignsIn()
        {
            Run(() =>
            {
                string page = null;
                cloud.Server.SignInUserId = 0;
                // Four seconds, so the sign-in that never completes times out quickly.
                WebLoginHandler.TimeOut = TimeSpan.FromSeconds(4);
                using (var form = new Form())
                using (WhenOpen<LoginWebRegisterForm>(f => page = Find<Control>(f, "wvLogin").Text))
                using (WhenOpen<WebProjectManageForm>(f => f.Close()))
                {
                    form.Controls.Add(new WebIntegrationControl { Dock = DockStyle.Fill });
                    form.Show();
                    TORLATIX.ValvaRia.WCProject.MainForm = form;
                    var panel = Find<WebReadyLoginPanel>(form, "webReadyLoginPanel1");
                    Assert.True(Until(() => panel.Visible));
                    // Message boxes shown before the click are counted so only newer ones are
                    // checked.
                    var messages = MessageBoxes.Count;

                    Click(panel);

                    Assert.StartsWith("LOGIN FAILED", page);
                    // Exactly one new message box, carrying the time-out text.
                    Assert.Equal("Login process has timed out. Please try again to login", MessageBoxes.Skip(messages).Single());
                    Assert.False(WebConnector.Instance.IsLogged);

                    // Restores a completing sign-in and the usual time-out, so the second click on
                    // the same panel must succeed.
                    cloud.Server.SignInUserId = 2;
                    WebLoginHandler.TimeOut = TimeSpan.FromSeconds(30);
                    Click(panel);

                    Assert.True(WebConnector.Instance.IsLogged);
                    Assert.False(panel.Visible);
                }
            });
        }

        [Fact]
        public void ASignInWhileTheProjectsWindowIsOpenEndsItsWaitForTheSignIn()
        {
            Run(() =>
            {
                using (var form = new WebProjectManageForm())
                {
                    TORLATIX.ValvaRia.WCProject.MainForm = form;
                    form.Show();
                    // Taken before signing in; the task stays pending until a sign-in happens.
                    var signedIn = form.UntilLoggedIn();

                    // The sign-in comes from outside the window, through the account service.
                    Assert.True(new WebAccountService().Login(Admin, "secret", false));

                    Assert.True(Until(() => signedIn.IsCompleted));
                    // It must finish normally, not faulted or cancelled.
                    Assert.Equal(System.Threading.Tasks.TaskStatus.RanToCompletion, signedIn.Status);
                }
            });
        }

        [Fact]
        public void LoginRegisterControlSignsInRegistersAndRemindsThroughTheServer()
        {
            Run(() =>
            {
                string shown = null;
                using (var form = new Form())
                using (WhenOpen<Form>(f => { if (f != form) { shown = MessageText(f); f.Close(); } }))
                {
                    var control = new LoginRegisterControl();
                    form.Controls.Add(control);
                    form.Show();
                    var signedIn = 0;
                    control.LoggedIn += (s, e) => signedIn++;
                    Find<TextBox>(control, "tbUserName").Text = Admin;
                    Find<TextBox>(control, "tbPassword").Text = "secret";
                    Click(Find<Button>(control, "btnLogin"));
                    Assert.Equal(1, signedIn);
                    // A successful sign-in records the name as the last one used.
                    Assert.Equal(Admin, WebConnector.Instance.LastUsedLogin);

                    Find<TextBox>(control, "tbCompanyName").Text = "Sewer Works";
                    Find<TextBox>(control, "tbCompanyEmail").Text = "office@sewer-works.test";
                    Find<CheckBox>(control, "chboxAccepedTermsAndConditions").Checked = true;
                    Click(Find<Button>(control, "btnRegister"));
                    // The server received the registration with the typed company name.
                    Assert.Equal("Sewer Works", cloud.Server.CompanyRequests.Last()["companyName"]);

                    Find<TextBox>(control, "tbUserNameFP").Text = Admin;
                    Click(Find<Button>(control, "btnRemind"));
                    Assert.Equal(Admin, cloud.Server.PasswordRequests.Last());
                    // The reminder reaches the server for the typed name, and its confirmation is
                    // shown.
                    Assert.Equal("An e-mail with your password has been sent to your registered e-mail.", shown);
                }
            });
        }

        [Fact]
        public void AWrongPasswordShowsTheServersMessage()
        {
            Run(() =>
            {
                using (var form = new Form())
                {
                    var control = new LoginRegisterControl();
                    form.Controls.Add(control);
                    form.Show();
                    Find<TextBox>(control, "tbUserName").Text = Admin;
                    Find<TextBox>(control, "tbPassword").Text = "wrong";
                    string shown = null;
                    // The timer is active only during the login click and is disposed with the
                    // using.
                    using (WhenOpen<Form>(f => { if (f != form) { shown = MessageText(f); f.Close(); } }))
                    {
                        Click(Find<Button>(control, "btnLogin"));
                    }
                    Assert.False(WebConnector.Instance.IsLogged);
                    // Contains, because the box may show more than the server's message.
                    Assert.Contains("Wrong login or password.", shown);
                }
            });
        }

        /// <summary>The text of a message box form.</summary>
        private static string MessageText(Form box) =>
            (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box);

        /// <summary>The texts of the message boxes shown so far.</summary>
        private static System.Collections.Generic.List<string> MessageBoxes => VXMessageBox.Texts;
    }
}
