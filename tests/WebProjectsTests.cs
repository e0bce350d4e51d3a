/*
 * Drives the web projects window end to end against the fixture's server and the host's projects
 * folder. Each test registers local projects or stores web projects whose names carry a per-test
 * tag, opens the manage form through Window, and presses grid cell buttons by calling the grid's
 * click handler directly. Uploads and downloads run through the UploadManager and DownloadManager
 * singletons, so tests poll for status changes, and Window waits for both managers to be idle
 * before the form is disposed. Message boxes are scripted through VXMessageBox's static answer
 * queue and recorded texts, which the constructor clears and Dispose resets.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using TORLATIX.Core.UI;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia;
using TORLATIX.ValvaRia.Data.EF;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using Xunit;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>
    /// The Web projects window with the host's projects on disk and the cloud stand-in. The stand-in's
    /// licence always refuses, so LoadData stops at its check; each test loads the list as LoadData
    /// does after the check (Load below) and goes on through the window's own handlers.
    /// </summary>
    public class WebProjectsTests : IClassFixture<CloudFixture>, IDisposable
    {
        private readonly CloudFixture cloud;
        /// <summary>
        /// Six hex characters of a new GUID are appended to every project name, so this test's
        /// rows, folders and server records can be told apart from those left by other tests
        /// sharing the fixture and the projects root.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 6);

        public WebProjectsTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            // Every test needs a signed-in connection; if the login fails, the constructor fails
            // before the test body runs.
            Assert.True(new WebAccountService().Login("admin@demo-pipes.test", "secret", false));
            // Texts and queued answers left by an earlier test are dropped, so assertions such as
            // Single see only this test's boxes.
            VXMessageBox.Texts.Clear();
            VXMessageBox.Answers.Clear();
            VXMessageBox.DefaultAnswer = DialogResult.OK;
        }

        public void Dispose()
        {
            // The message box default and the connection singleton are static, so both are reset
            // here to keep them from carrying into the next test.
            VXMessageBox.DefaultAnswer = null;
            WebConnector.Instance.LogOut();
        }

        [Fact]
        public void TheWindowShowsTheLicenceMessageThenListsThreeTabsThatTheNameFilterNarrows()
        {
            // This gives three kinds of row: web only, local only, and a local copy registered
            // with a stored project's id, which puts it on the Both tab instead of VX.
            var web = StoredProject.Add(cloud.Server, "Web " + tag);
            var both = StoredProject.Add(cloud.Server, "Both " + tag);
            Local("Local " + tag);
            Local(both.ProjectName, both.ProjectId);
            Window(null, (form, overview, grid) =>
            {
                // The label already shows the licence text, so this check needs no call of its
                // own.
                Assert.Contains("There is no valid license", Find<Control>(overview, "lInvalidLicense").Text);
                // Filtering on the tag hides rows from other tests, so each tab is expected to
                // list exactly one name.
                Filter(overview, tag);
                Assert.Equal(new[] { "Local " + tag }, Names(grid, overview, "VX"));
                Assert.Equal(new[] { web.ProjectName }, Names(grid, overview, "Web"));
                Assert.Equal(new[] { both.ProjectName }, Names(grid, overview, "Both"));
                // A filter that matches nothing leaves every checked tab empty.
                Filter(overview, "nothing " + tag);
                Assert.Empty(Names(grid, overview, "Both"));

                // Upload All is enabled only while the VX tab has a row that passes the filters.
                var uploadAll = Find<Control>(overview, "btnUploadAll");
                // Names selects the VX tab here, and the button's state follows the rows on that
                // tab.
                Assert.Empty(Names(grid, overview, "VX"));
                Assert.False(uploadAll.Enabled);
                // Setting the filter back brings the local row back and enables the button again
                // with no further call.
                Filter(overview, tag);
                Assert.True(uploadAll.Enabled);
            });
        }

        [Fact]
        public void UploadRefusesBadNamesAsksBeforeOverridingAndMovesTheRowToBoth()
        {
            var stored = StoredProject.Add(cloud.Server, "Stored " + tag);
            Local(stored.ProjectName, stored.ProjectId);
            Local("Bad: " + tag);
            var id = Local("Good " + tag);
            Window(null, (form, overview, grid) =>
            {
                // A colon is a disallowed character; the refusal comes as a message box, and the
                // row stays NONE (checked at the end).
                Press(overview, grid, "Bad: " + tag, "UploadProject");
                Assert.Contains("Disallowed characters", VXMessageBox.Texts.Single());
                // No declines overriding the project that is already stored, so that upload does
                // not start either.
                VXMessageBox.Answers.Enqueue(DialogResult.No);
                Press(overview, grid, stored.ProjectName, "UploadProject");
                Assert.Contains("already exists on the web", VXMessageBox.Texts.Last());

                var row = Row(grid, "Good " + tag);
                var statuses = new System.Collections.Generic.List<UploadStatus>();
                // Every status change is recorded, so the order of transitions is checked and not
                // only the final state.
                row.PropertyChanged += (s, e) => { if (e.PropertyName == "UploadStatus") statuses.Add(row.UploadStatus); };
                Press(overview, grid, row.ProjectName, "UploadProject");
                // The wait needs both the final status and three recorded changes.
                Assert.True(Until(() => row.UploadStatus == UploadStatus.UPLOADED && statuses.Count == 3));
                Assert.Equal(new[] { UploadStatus.QUEUED, UploadStatus.UPLOADING, UploadStatus.UPLOADED }, statuses.ToArray());
                // A finished upload moves the row from the VX tab to the Both tab.
                Assert.True(Until(() => Names(grid, overview, "Both").Contains(row.ProjectName)));
                Assert.Equal(new[] { UploadStatus.NONE, UploadStatus.NONE }, new[] { "Bad: " + tag, stored.ProjectName }.Select(n => Row(grid, n).UploadStatus).ToArray());
            });
            var record = cloud.Server.Projects.Single(p => p.ProjectId == id);
            // The uploaded record holds notes.txt, written by Local, and project.xml.
            Assert.Equal(new[] { "notes.txt", "project.xml" }, cloud.Server.ProjectFiles(record).Select(f => f.Path).OrderBy(p => p));
        }

        [Fact]
        public void AQueuedUploadCanBeCancelledButAStartedOneCannot()
        {
            Local("First " + tag);
            Local("Second " + tag);
            Window(null, (form, overview, grid) =>
            {
                // Without message handling here, the running upload waits at its first change of the grid.
                Press(overview, grid, "First " + tag, "UploadProject");
                Press(overview, grid, "Second " + tag, "UploadProject");
                // SpinWait.SpinUntil handles no window messages, so First stays UPLOADING and
                // Second stays QUEUED long enough to be cancelled.
                Assert.True(SpinWait.SpinUntil(() => Row(grid, "First " + tag).UploadStatus == UploadStatus.UPLOADING, 10000));
                Assert.Equal(UploadStatus.QUEUED, Row(grid, "Second " + tag).UploadStatus);
                // Pressing upload again on a queued row cancels it.
                Press(overview, grid, "Second " + tag, "UploadProject");
                Assert.Equal(UploadStatus.CANCELLING_BEFORE_UPLOAD_STARTED, Row(grid, "Second " + tag).UploadStatus);
                // Pressing upload again on a started row is refused with a message box.
                Press(overview, grid, "First " + tag, "UploadProject");
                Assert.Equal("Sorry, project upload already started", VXMessageBox.Texts.Single());

                // Once messages are handled again, the held upload finishes and the cancelled row
                // goes back to NONE.
                Assert.True(Until(() => Row(grid, "Second " + tag).UploadStatus == UploadStatus.NONE));
                Assert.True(Until(() => Row(grid, "First " + tag).UploadStatus == UploadStatus.UPLOADED));
            });
            // The cancelled project never reaches the server.
            Assert.DoesNotContain(cloud.Server.Projects, p => p.Name == "Second " + tag);
        }

        [Fact]
        public void UploadAllAsksFirstAndKeepsDontAskAgainInTheHostSettings()
        {
            Local("All 1 " + tag);
            Local("All 2 " + tag);
            Window(null, (form, overview, grid) =>
            {
                Filter(overview, tag);
                // The second value of the result is the don't-ask-again choice; with No, nothing
                // is queued, but the choice is still saved as ShowUploadAllPrompt = false.
                VXMessageBox.Answers.Enqueue(new VXMessageBoxResult(DialogResult.No, true));
                Click(Find<Control>(overview, "btnUploadAll"));
                Assert.All(grid.Rows, r => Assert.Equal(UploadStatus.NONE, ((ProjectInfo)r.ListObject).UploadStatus));
                Assert.False(TORLATIXCommon.Application.Configuration.GetFirstSettingBool("ShowUploadAllPrompt", true));

                // With the prompt switched off, a second click uploads both rows without another
                // box.
                Click(Find<Control>(overview, "btnUploadAll"));
                Assert.Single(VXMessageBox.Texts);
            });
            Assert.Equal(2, cloud.Server.Projects.Count(p => p.Name.EndsWith(tag)));
            // The setting is written back as true at User level, so later tests and runs see the
            // prompt again.
            TORLATIXCommon.Application.Configuration.SetSetting("ShowUploadAllPrompt", TORLATIX.Core.LOGIC.ConfigControl.User, true);
        }

        [Fact]
        public void OpeningWithAProjectIdQueuesThatProjectAndSelectsItsTab()
        {
            var stored = StoredProject.Add(cloud.Server, "Asked " + tag);
            Local(stored.ProjectName, stored.ProjectId);
            // Two Yes answers are queued for the boxes raised during the start steps; the first
            // recorded text is the override question.
            VXMessageBox.Answers.Enqueue(DialogResult.Yes);
            VXMessageBox.Answers.Enqueue(DialogResult.Yes);
            Window(stored.ProjectId, (form, overview, grid) =>
            {
                // The start steps are run here, in this order; passing the stored id to the form's
                // constructor is what makes them queue that project.
                form.DoAdditionalActions();
                form.UpdateControlsAfterAdditionalActions();
                Assert.True(Until(() => Row(grid, stored.ProjectName).UploadStatus == UploadStatus.UPLOADED));
                // When the upload ends, the tab strip switches to Both.
                Assert.True(Until(() => Find<UltraTabStripControl>(overview, "ultraTabStripControl1").SelectedTab.Key == "Both"));
            });
            Assert.Contains("already exists on the web", VXMessageBox.Texts.First());
        }

        [Fact]
        public void AStartStepThatFailsShowsItsError()
        {
            Window(null, (form, overview, grid) =>
            {
                // A project that is not in the list: the upload step fails.
                form.UpdateUiUsingProjectId(Guid.NewGuid());
                Assert.True(Until(() => VXMessageBox.Texts.Any()));
                // The text of the failed step's exception is shown as it is.
                Assert.Contains("Sequence contains no matching element", VXMessageBox.Texts);
            });
        }

        [Fact]
        public void DownloadPutsAWebProjectIntoTheProjectsRootAndAsksBeforeOverriding()
        {
            var web = StoredProject.Add(cloud.Server, "Down " + tag);
            var clash = StoredProject.Add(cloud.Server, "Clash " + tag);
            // A folder with the same name in the projects root makes the download ask before
            // overriding.
            Directory.CreateDirectory(Path.Combine(UISettings.Current.Presets_ProjectsRoot, clash.ProjectName));
            Window(null, (form, overview, grid) =>
            {
                // No declines the override, so the row stays NONE and nothing is downloaded.
                VXMessageBox.Answers.Enqueue(DialogResult.No);
                Press(overview, grid, clash.ProjectName, "DownloadProject");
                Assert.Contains("already exists on the VX", VXMessageBox.Texts.Single());
                Assert.Equal(DownloadStatus.NONE, Row(grid, clash.ProjectName).DownloadStatus);

                Press(overview, grid, web.ProjectName, "DownloadProject");
                Assert.True(Until(() => Row(grid, web.ProjectName).DownloadStatus == DownloadStatus.DOWNLOADED));
                Assert.True(Until(() => Names(grid, overview, "Both").Contains(web.ProjectName)));
            });
            var folder = Path.Combine(UISettings.Current.Presets_ProjectsRoot, web.ProjectName);
            // The media file comes out under Media/Video in a folder named after the project.
            Assert.Equal("video of S-1", File.ReadAllText(Path.Combine(folder, "Media", "Video", "S-1.mpg")));
            // The host's system database registers the download under its web project id, pointing
            // at the new folder.
            Assert.Equal(folder, TORLATIXCommon.Application.Environment.SystemDatabase.FindProjectDirByPK(web.ProjectId).Data.PDIR_ServerOrPath);
        }

        [Fact]
        public void AQueuedDownloadCanBeCancelled()
        {
            var first = StoredProject.Add(cloud.Server, "Slow " + tag);
            var second = StoredProject.Add(cloud.Server, "Later " + tag);
            Window(null, (form, overview, grid) =>
            {
                Press(overview, grid, first.ProjectName, "DownloadProject");
                Press(overview, grid, second.ProjectName, "DownloadProject");
                // SpinWait handles no messages, which holds the first download in DOWNLOADING and
                // keeps the second one QUEUED.
                Assert.True(SpinWait.SpinUntil(() => Row(grid, first.ProjectName).DownloadStatus == DownloadStatus.DOWNLOADING, 10000));
                Assert.Equal(DownloadStatus.QUEUED, Row(grid, second.ProjectName).DownloadStatus);
                // Pressing download again on a queued row cancels it.
                Press(overview, grid, second.ProjectName, "DownloadProject");
                Assert.True(Until(() => Row(grid, first.ProjectName).DownloadStatus == DownloadStatus.DOWNLOADED));
                Assert.True(Until(() => Row(grid, second.ProjectName).DownloadStatus == DownloadStatus.NONE));
                // A cancelled download leaves the row off VX and, as checked after the window
                // closes, creates no folder.
                Assert.False(Row(grid, second.ProjectName).IsOnVX);
            });
            Assert.False(Directory.Exists(Path.Combine(UISettings.Current.Presets_ProjectsRoot, second.ProjectName)));
        }

        [Fact]
        public void SizeAndLastModifiedDateAreCheckedOnDiskAndAnOutOfDateCopyTurnsRed()
        {
            var web = StoredProject.Add(cloud.Server, "Remote " + tag);
            Local("Sized " + tag);
            Window(null, (form, overview, grid) =>
            {
                // A web-only row has no local folder, so the size check shows a message instead of
                // a size.
                Press(overview, grid, web.ProjectName, "CheckProjectSize");
                Assert.Equal("Sorry, Can't find project folder.", VXMessageBox.Texts.Single());

                var row = Row(grid, "Sized " + tag);
                Press(overview, grid, row.ProjectName, "CheckProjectSize");
                // The size is measured on disk when the button is pressed, and the cell then shows
                // the row's ProjectSize.
                Assert.True(row.DiskUsage > 0);
                Assert.Equal(row.ProjectSize, Cell(grid, row.ProjectName, "CheckProjectSize").Value);

                Press(overview, grid, row.ProjectName, "UploadProject");
                Assert.True(Until(() => row.UploadStatus == UploadStatus.UPLOADED));
                Press(overview, grid, row.ProjectName, "ProjectLastModifiedDate");
                // Right after the upload, the local copy counts as up to date and the cell is
                // green.
                Assert.Equal(System.Drawing.Color.Green, Cell(grid, row.ProjectName, "ProjectLastModifiedDate").Appearance.BackColor);

                // Moving one file's write time an hour ahead makes the local copy newer than the
                // upload, and the cell turns red.
                File.SetLastWriteTime(Path.Combine(Folder(row.ProjectName), "notes.txt"), DateTime.Now.AddHours(1));
                Press(overview, grid, row.ProjectName, "ProjectLastModifiedDate");
                Assert.Equal(System.Drawing.Color.Red, Cell(grid, row.ProjectName, "ProjectLastModifiedDate").Appearance.BackColor);
            });
        }

        [Fact]
        public void ACopyDownloadedAfterTheUploadIsNotOutOfDate()
        {
            var name = "Fresh " + tag;
            Local(name);
            // Every file in the folder is backdated by an hour before the upload, so the file
            // times on disk lie before the upload.
            foreach (var file in Directory.GetFiles(Folder(name))) File.SetLastWriteTime(file, DateTime.Now.AddHours(-1));
            Window(null, (form, overview, grid) =>
            {
                Press(overview, grid, name, "UploadProject");
                Assert.True(Until(() => Row(grid, name).UploadStatus == UploadStatus.UPLOADED));
            });
            // A second window reloads the list after the first one has closed.
            Window(null, (form, overview, grid) =>
            {
                // Yes lets the download replace the local folder that already exists.
                VXMessageBox.Answers.Enqueue(DialogResult.Yes);
                Press(overview, grid, name, "DownloadProject");
                Assert.True(Until(() => Row(grid, name).DownloadStatus == DownloadStatus.DOWNLOADED));
                Press(overview, grid, name, "ProjectLastModifiedDate");
                Assert.Equal(System.Drawing.Color.Green, Cell(grid, name, "ProjectLastModifiedDate").Appearance.BackColor);
            });
        }

        [Fact]
        public void DeleteRemovesAWebOnlyRowAndMakesALocalOneLocalOnlyWithoutItsWebLink()
        {
            var web = StoredProject.Add(cloud.Server, "Gone " + tag);
            var both = StoredProject.Add(cloud.Server, "Kept " + tag);
            // The local copy carries a web link of "shared"; its database is opened here so the
            // link can be read after the window closes.
            var database = new UserDatabase(Local(both.ProjectName, both.ProjectId, "shared").GetConnection());
            Window(null, (form, overview, grid) =>
            {
                Press(overview, grid, web.ProjectName, "DeleteProject");
                // Deleting a web-only row removes it from the grid entirely.
                Assert.DoesNotContain(grid.Rows, r => ((ProjectInfo)r.ListObject).ProjectName == web.ProjectName);
                Press(overview, grid, both.ProjectName, "DeleteProject");
                // Deleting a row that is on both sides keeps the row, now with location VX.
                Assert.Equal(ProjectInfo.LOCATION_VX, Row(grid, both.ProjectName).Location);
            });
            Assert.DoesNotContain(cloud.Server.Projects, p => p.Name.EndsWith(tag));
            // The local project's web link is cleared along with the server record.
            database.ExecuteAction(data => Assert.Null(data.PROJECT.Single().PRJ_WebLink));
        }

        [Fact]
        public void TheSpaceBarAddsTheQueuedSizeAndWarnsOnceBelowTenPercent()
        {
            Local("Queued " + tag);
            Window(null, (form, overview, grid) =>
            {
                // 8800 of 10000 bytes is 88 percent, leaving 12 percent free, so no low-space
                // warning is shown.
                var licence = new WebCompanyLicenseModel { SpaceTotalInBytes = 10000, SpaceUsedInBytes = 8800 };
                var panel = Find<UltraStatusBar>(overview, "usbSpaceUsageBar").Panels["usageSpaceProgressBar"];
                // UpdateProgressPanel is non-public, so the test reaches it through reflection.
                var update = overview.GetType().GetMethod("UpdateProgressPanel", BindingFlags.Instance | BindingFlags.NonPublic);
                update.Invoke(overview, new object[] { licence });
                Assert.Equal(88, panel.ProgressBarInfo.Value);
                Assert.False(Find<Control>(overview, "upLowSpaceMessage").Visible);

                var row = Row(grid, "Queued " + tag);
                // Queuing the row counts its DiskUsage as queued bytes.
                UploadManager.Instance.AddProjectToUpload(row);
                Assert.Equal(row.DiskUsage, UploadManager.Instance.GetQueuedProjectsSize());
                update.Invoke(overview, new object[] { licence });
                // The bar now shows (8800 + DiskUsage) * 100 / 10000, and the test expects that to
                // leave less than ten percent free, so the warning shows.
                Assert.Equal((int)((8800 + row.DiskUsage) * 100 / 10000), panel.ProgressBarInfo.Value);
                Assert.True(Find<Control>(overview, "upLowSpaceMessage").Visible);
                // The queued upload runs and completes, after which the queued size is back to
                // zero.
                Assert.True(Until(() => !UploadManager.Instance.UploadProcessInProgress));
                Assert.Equal(0L, UploadManager.Instance.GetQueuedProjectsSize());
            });
        }

        [Fact]
        public void AChosenMiraculixFileBecomesARowAndIsUploaded()
        {
            var file = Path.Combine(cloud.Root, tag + ".xml");
            // The chosen file holds only a Project element, and the row's name is taken from its
            // Name attribute.
            File.WriteAllText(file, $"<Project Name=\"Miraculix {tag}\" />");
            Window(null, (form, overview, grid) =>
            {
                // Setting the private path field stands in for choosing the file, before the start
                // step reads it.
                form.GetType().GetField("m_importProjectFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, file);
                form.DoAdditionalActions();
                var row = Row(grid, "Miraculix " + tag);
                Assert.True(row.MiraculixUpload);
                Assert.True(Until(() => row.UploadStatus == UploadStatus.UPLOADED));
                // The project id is derived from the name by MiraculixProjectGuidCreator, so the
                // same name gives the same id.
                Assert.Equal(new MiraculixProjectGuidCreator().Create(row.ProjectName), row.ProjectId);
            });
            var record = cloud.Server.Projects.Single(p => p.Name == "Miraculix " + tag);
            // Only the chosen file is uploaded, under its own file name.
            Assert.Equal(tag + ".xml", cloud.Server.ProjectFiles(record).Single().Path);
        }

        /// <summary>Registers a project folder with the host, with a file besides its data file.</summary>
        private ProjectDir Local(string name, Guid? id, string webLink)
        {
            // A new id is used unless one is given; the folder comes from Folder(name) and the
            // project is registered with the "SQLITE" type.
            var dir = TORLATIXCommon.Application.Environment.SystemDatabase.Add(id ?? Guid.NewGuid(), name, Folder(name), "SQLITE");
            // notes.txt is the extra file, and the upload and size tests count on it.
            File.WriteAllText(Path.Combine(Folder(name), "notes.txt"), "notes of " + name);
            // The web link is set on the project's single PROJECT row; null leaves the project
            // without a link.
            new UserDatabase(dir.GetConnection()).ExecuteAction(data => { data.PROJECT.Single().PRJ_WebLink = webLink; data.SaveAndSendMessages(); });
            return dir;
        }

        private Guid Local(string name, Guid? id = null) => Local(name, id, null).Data.PDIR_PK;

        /// <summary>
        /// Colons are removed from the folder name, so "Bad: " names still get a folder while the
        /// project name keeps the colon.
        /// </summary>
        private static string Folder(string name) => Path.Combine(UISettings.Current.Presets_ProjectsRoot, name.Replace(":", ""));

        /// <summary>
        /// Opens the window signed in, takes the first step of its start here (Mono's WinForms posts the
        /// start's later steps to the first thread that used it), loads the list as LoadData does past its
        /// licence check, and runs the body.
        /// </summary>
        [Fact]
        public void TheListClosesWithAnyFormThatHostsIt()
        {
            // Disposing a plain host form that holds the overview control is expected not to
            // throw.
            Run(() =>
            {
                var host = new Form();
                host.Controls.Add(new WebProjectsOverviewControl());
                host.Show();
                host.Dispose();
            });
        }

        private static void Window(Guid? projectToUpload, Action<WebProjectManageForm, WebProjectsOverviewControl, UltraGrid> body)
        {
            Run(() =>
            {
                using (var form = new WebProjectManageForm(projectToUpload))
                {
                    // The form is made the main form before it is shown.
                    WCProject.MainForm = form;
                    form.Show();
                    var overview = Find<WebProjectsOverviewControl>(form, "webProjectsOverviewControl");
                    // This makes the overview control visible, which is asserted next.
                    form.UpdateVisibleControles();
                    Assert.True(overview.Visible);
                    // The user's projects are fetched from the service and placed into both the
                    // private list field and the binding source through reflection, so the grid
                    // and the control's own handlers work on the same list.
                    var projects = new WebProjectApiService().GetUserProjects();
                    projects.SetInvokedItem(overview);
                    overview.GetType().GetField("m_projects", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(overview, projects);
                    ((BindingSource)overview.GetType().GetField("overviewPageModelBindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(overview)).DataSource = projects;
                    // Column visibility is set after the data source, once the rows exist.
                    overview.UpdateColumnsVisiblitity();
                    body(form, overview, Find<UltraGrid>(overview, "ugProjects"));
                    // Pending transfers must end before the using block disposes the form.
                    Assert.True(Until(() => !UploadManager.Instance.UploadProcessInProgress && !DownloadManager.Instance.DownloadProcessInProgress));
                }
            });
        }

        /// <summary>
        /// Setting the text applies the name filter straight away.
        /// </summary>
        private static void Filter(Control overview, string text) => Find<Control>(overview, "filterProjectNameTextEditor").Text = text;

        /// <summary>The names in the tab's rows that pass the filters.</summary>
        private static string[] Names(UltraGrid grid, Control overview, string tab)
        {
            var tabs = Find<UltraTabStripControl>(overview, "ultraTabStripControl1");
            // The selected tab changes which rows pass the filters, so it is set before the rows
            // are read; the names come back sorted.
            tabs.SelectedTab = tabs.Tabs[tab];
            return grid.Rows.GetFilteredInNonGroupByRows().Select(r => ((ProjectInfo)r.ListObject).ProjectName).OrderBy(n => n).ToArray();
        }

        private static ProjectInfo Row(UltraGrid grid, string name) => (ProjectInfo)GridRow(grid, name).ListObject;

        /// <summary>
        /// Single throws if the name is missing or repeated; the tag keeps names unique.
        /// </summary>
        private static UltraGridRow GridRow(UltraGrid grid, string name) => grid.Rows.Single(r => ((ProjectInfo)r.ListObject).ProjectName == name);

        private static UltraGridCell Cell(UltraGrid grid, string name, string column) => GridRow(grid, name).Cells[column];

        /// <summary>Clicks the cell's button in the grid.</summary>
        private static void Press(Control overview, UltraGrid grid, string name, string column) =>
            StoredProject.Call(overview, "ultraGrid1_ClickCellButton", new CellEventArgs(Cell(grid, name, column)));
    }
}
