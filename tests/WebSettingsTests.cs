/*
 * xUnit tests drive the Web settings window through a UI helper to check signing out. The
 * constructor signs in before each test and Dispose signs out after it, so every test starts with
 * a live session on the shared connector. Each test shows the form inside Run and waits for the
 * settings control to become visible. It then clicks the log-out button and checks which panel is
 * showing and whether the connector is still logged in. One test also checks that the fake server
 * forgot the token.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using Xunit;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>Signing out from the Web settings window.</summary>
    public class WebSettingsTests : IClassFixture<CloudFixture>, IDisposable
    {
        private readonly CloudFixture cloud;

        public WebSettingsTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            // Login must succeed here, or the settings control would never appear and every test
            // would fail for an unrelated reason.
            Assert.True(new WebAccountService().Login("operator@demo-pipes.test", "secret", false));
        }

        /// <summary>
        /// xUnit disposes the test class after each test, so a session left open, such as by the
        /// cancelled log-out, does not carry into the next test.
        /// </summary>
        public void Dispose() => WebConnector.Instance.LogOut();

        [Fact]
        public void LogOutFromTheSettingsWindowShowsTheSignInPanelAgain()
        {
            // The token is read before logging out so the server's token table can be checked for
            // it afterwards.
            var token = WebConnector.Instance.Token;
            Run(() =>
            {
                using (var form = new WebSettingsForm())
                {
                    form.Show();
                    var settings = Find<WebSettingsControl>(form, "webSettingsControl");
                    Assert.True(Until(() => settings.Visible));
                    var logOut = Find<Control>(form, "btnLogOut");
                    // Inside the window, where the mouse can reach it.
                    Assert.True(form.ClientRectangle.Contains(form.RectangleToClient(logOut.RectangleToScreen(logOut.ClientRectangle))));

                    Click(logOut);

                    Assert.False(settings.Visible);
                    Assert.True(Find<WebReadyLoginPanel>(form, "webReadyLoginPanel1").Visible);
                }
            });
            Assert.False(WebConnector.Instance.IsLogged);
            Assert.False(cloud.Server.Tokens.ContainsKey(token));
        }

        [Fact]
        public void LogOutAfterTheServiceEndedTheSessionShowsTheSignInPanelAgain()
        {
            Run(() =>
            {
                using (var form = new WebSettingsForm())
                {
                    form.Show();
                    var settings = Find<WebSettingsControl>(form, "webSettingsControl");
                    Assert.True(Until(() => settings.Visible));
                    // Removing the token under the server's lock makes the service treat the
                    // session as already ended, so the log-out must still fall back to the sign-in
                    // panel.
                    lock (cloud.Server.Sync) cloud.Server.Tokens.Remove(WebConnector.Instance.Token);

                    Click(Find<Control>(form, "btnLogOut"));

                    Assert.False(settings.Visible);
                    Assert.True(Find<WebReadyLoginPanel>(form, "webReadyLoginPanel1").Visible);
                }
            });
            Assert.False(WebConnector.Instance.IsLogged);
        }

        [Fact]
        public void LogOutAsksFirstWhileADownloadRuns()
        {
            Run(() =>
            {
                using (var form = new WebSettingsForm())
                {
                    form.Show();
                    Assert.True(Until(() => Find<WebSettingsControl>(form, "webSettingsControl").Visible));
                    // The message count is taken before the click so that Skip and Single below
                    // look only at boxes raised by this log-out.
                    var messages = Shown.Count;
                    // The service answers nothing while the test holds its lock, so the download keeps running.
                    lock (cloud.Server.Sync)
                    {
                        // The download is started on a pool thread and waited for while this
                        // thread holds the server lock, so it is registered but cannot finish.
                        Task.Run(() => DownloadManager.Instance.AddProjectToDownload(new ProjectInfo { ProjectId = Guid.NewGuid(), WebProjectId = 999, ProjectName = "Pending" }, () => { })).Wait();
                        Assert.True(DownloadManager.Instance.DownloadProcessInProgress);
                        // Cancel is queued as the answer to the confirmation box, so the session
                        // should stay open, as the IsLogged check below expects.
                        VXMessageBox.Answers.Enqueue(DialogResult.Cancel);

                        Click(Find<Control>(form, "btnLogOut"));
                    }
                    Assert.StartsWith("Upload and/or download projects processes are in progress.", Shown.Skip(messages).Single());
                    Assert.True(WebConnector.Instance.IsLogged);
                }
            });
        }

        /// <summary>
        /// These are the texts recorded by VXMessageBox, shared across tests, which is why the
        /// count is taken before each click.
        /// </summary>
        private static System.Collections.Generic.List<string> Shown => VXMessageBox.Texts;
    }
}
