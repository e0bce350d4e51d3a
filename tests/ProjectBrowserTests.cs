/*
 * Drives the project file browser control against the fixture's server. Each test gets its own
 * instance of this class, so the constructor signs in and stores a fresh project holding a
 * Media\Video folder, a project.xml and one video file, and Dispose signs out. Browse hosts the
 * control in a shown form, loads that project and then runs the body. The private helpers read the
 * list view, the path caption and the private toolbar manager. They select tree nodes and raise
 * the toolbar click handler by reflection, so each assertion sees the control's own event code.
 */
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI;
using Xunit;
using static Tests.StoredProject;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>The file browser of a project stored on the cloud stand-in.</summary>
    public class ProjectBrowserTests : IClassFixture<CloudFixture>, IDisposable
    {
        private readonly CloudFixture cloud;
        private readonly ProjectInfo project;

        public ProjectBrowserTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            Assert.True(new WebAccountService().Login("operator@demo-pipes.test", "secret", false));
            // The random six-hex-digit suffix keeps project names distinct among the tests that
            // share the one fixture server.
            project = StoredProject.Add(cloud.Server, "East " + Guid.NewGuid().ToString("N").Substring(0, 6));
        }

        /// <summary>
        /// The connector is a single shared instance, so signing out here keeps one test's session
        /// from carrying into the next, whose constructor signs in again.
        /// </summary>
        public void Dispose() => WebConnector.Instance.LogOut();

        [Fact]
        public void ShowsFoldersAndFilesOpensAFolderGoesUpAndBackToTheProjects()
        {
            Browse(browser =>
            {
                // At the project root the list has no parent-folder entry. Each item reads as its
                // text plus its second sub-item, as Items builds it.
                Assert.Equal(new[] { "Media Folder", "project.xml File" }, Items(browser));
                Assert.Equal(project.ProjectName, Path(browser));

                // Media is opened before Media|Video, the order a user clicks down through the
                // tree.
                Open(browser, "|Media");
                Open(browser, "|Media|Video");
                Assert.Equal(new[] { ".. Parent folder", "S-1.mpg File" }, Items(browser));
                Assert.Equal(project.ProjectName + @"\Media\Video", Path(browser));

                // From Video the first Up shows Media's list. The second reaches the root, and the
                // third, already at the root, must leave the path on the project name.
                Tool(browser, "Up");
                Assert.Equal(new[] { ".. Parent folder", "Video Folder" }, Items(browser));
                Tool(browser, "Up");
                Tool(browser, "Up");
                Assert.Equal(project.ProjectName, Path(browser));

                // The flag is set from the BackClicked event, so the assertion proves that Back
                // raised it.
                var back = false;
                browser.BackClicked += (s, e) => back = true;
                Tool(browser, "Back");
                Assert.True(back);
                Assert.Empty(Items(browser));
            });
        }

        [Fact]
        public void DownloadThisFileHandsOnTheAddressOfTheSelectedFile()
        {
            // Counting tickets first lets the test pick out only the ticket this download makes,
            // because other tests on the same fixture add theirs too.
            var before = cloud.Server.FileTickets.Count;
            Browse(browser =>
            {
                Open(browser, "|Media");
                Open(browser, "|Media|Video");
                // Index 1 is the S-1.mpg row, which follows the parent-folder entry at index 0.
                Find<ListView>(browser, "lvFileExplorer").Items[1].Selected = true;
                var bar = Find<UltraExplorerBar>(browser, "ultraExplorerBar");

                // Starting the default browser fails under Mono, which has no shell handler for addresses.
                Record.Exception(() => Call(browser, "ultraExplorerBar_ItemClick", new ItemEventArgs(bar.Groups["File"].Items["downloadItem"])));
            });
            // Assert.Single requires exactly one new ticket, and fetching its address must return
            // the stored file's content.
            var ticket = Assert.Single(cloud.Server.FileTickets.Skip(before));
            Assert.Equal("video of S-1", new WebClient().DownloadString(ticket.Address));
        }

        [Fact]
        public void AProjectWithoutStoredFilesIsNotLoaded()
        {
            Run(() =>
            {
                using (var browser = new WebProjectBrowserControl())
                {
                    // No project is stored under this id, so LoadProject returns false and the
                    // control is only disposed.
                    Assert.False(browser.LoadProject(new ProjectInfo { WebProjectId = 9999, ProjectName = "Gone" }));
                }
            });
        }

        /// <summary>
        /// The form is shown before LoadProject, so the control has a handle while it loads.
        /// Disposing the form tears the control down after the body.
        /// </summary>
        private void Browse(Action<WebProjectBrowserControl> body) => Run(() =>
        {
            using (var form = new Form())
            {
                var browser = new WebProjectBrowserControl { Dock = DockStyle.Fill };
                form.Controls.Add(browser);
                form.Show();
                Assert.True(browser.LoadProject(project));
                body(browser);
            }
        });

        /// <summary>Selects the folder's node in the tree, as a click on it does.</summary>
        private static void Open(Control browser, string path) => Find<UltraTree>(browser, "utTreeProjectBrowser").GetNodeByKey(path).Selected = true;

        /// <summary>
        /// Calls the toolbar's click handler with the named tool, as a click on that tool would.
        /// </summary>
        private static void Tool(Control browser, string key) =>
            Call(browser, "utmProjectBrowserToolbar_ToolClick", new ToolClickEventArgs(Toolbars(browser).Tools[key]));

        /// <summary>
        /// Each entry is the item text, a space and the first sub-item column, e.g. "S-1.mpg File".
        /// </summary>
        private static string[] Items(Control browser) =>
            Find<ListView>(browser, "lvFileExplorer").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();

        /// <summary>
        /// The current folder is the caption of the PathValue tool: the project name, then each
        /// opened folder after a backslash.
        /// </summary>
        private static string Path(Control browser) => Toolbars(browser).Toolbars["utToolbarPath"].Tools["PathValue"].SharedProps.Caption;

        /// <summary>
        /// The toolbar manager is a private field, so it is read by reflection. If that field were
        /// renamed, every helper using it would throw.
        /// </summary>
        private static UltraToolbarsManager Toolbars(Control browser) =>
            (UltraToolbarsManager)typeof(WebProjectBrowserControl).GetField("utmProjectBrowserToolbar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(browser);
    }
}
