/*
 * Tests backing up and restoring the host's configuration through the fixture's server. It covers
 * the Backup tab's grid, the Web settings form's Backup and Restore commands, and what a stored
 * backup holds. The constructor clears the recorded message texts, sets OK as VXMessageBox's
 * default answer and signs in. Dispose clears the default and signs out. Backups counts the
 * server's backups for user 3, so the tests compare counts before and after instead of fixed
 * numbers, because the fixture server is shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using TORLATIX.Core.LOGIC;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.UI;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Xunit;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>Backups of the host's configuration files: the Backup tab, and the Web settings window's Backup and Restore.</summary>
    public class SettingsBackupTests : IClassFixture<CloudFixture>, IDisposable
    {
        private readonly CloudFixture cloud;

        public SettingsBackupTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            VXMessageBox.Texts.Clear();
            VXMessageBox.DefaultAnswer = DialogResult.OK;
            Assert.True(new WebAccountService().Login("operator@demo-pipes.test", "secret", false));
        }

        public void Dispose()
        {
            VXMessageBox.DefaultAnswer = null;
            WebConnector.Instance.LogOut();
        }

        /// <summary>
        /// The host configuration that the backup reads and the restore writes back.
        /// </summary>
        private static HostConfiguration Settings => TORLATIXCommon.Application.Configuration;

        private int Backups => cloud.Server.Backups.Count(b => b.UserId == 3);

        [Fact]
        public void TheBackupTabListsTheBackupsAndRestoresOne()
        {
            // Stores blue, backs up, then changes the value to red, so only a restore can bring
            // blue back.
            Settings.SetSetting("Colour", ConfigControl.User, "blue");
            new WebBackupApiService().BackupToWeb(true).Wait();
            Settings.SetSetting("Colour", ConfigControl.User, "red");
            Run(() => SettingsTabsTests.Shown(new WebSettingsBackup(), control =>
            {
                control.LoadContent();
                var grid = Find<UltraGrid>(control, "backupGrid");
                // The grid lists every backup the server holds for user 3.
                Assert.Equal(Backups, grid.Rows.Count);
                var newest = grid.Rows[0];
                Assert.StartsWith("vx-backup-", (string)newest.GetCellValue("FileName"));
                // The size column shows a formatted string ending in " B", not a bare number.
                Assert.EndsWith(" B", (string)newest.GetCellValue("SizeInBytes"));

                var view = grid.Controls.OfType<DataGridView>().Single();
                // The restore button lives in a grid button column, so its content-click is raised
                // on the inner DataGridView for row 0.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new DataGridViewCellEventArgs(view.Columns["RestoreBackupButton"].Index, 0) });
            }));
            Assert.Equal("blue", Settings.GetFirstSetting("Colour", null));
        }

        [Fact]
        public void BackupSignedInBacksUpAtOnce()
        {
            var before = Backups;
            Run(() =>
            {
                using (var host = new Form())
                using (var form = new WebSettingsForm())
                {
                    host.Show();
                    // Backup leaves the form hidden and reports its end by message, which the test
                    // polls for with Until.
                    form.Backup();
                    Assert.False(form.Visible);
                    Assert.True(Until(() => VXMessageBox.Texts.Contains("Backup finished")));

                    // Removing the token on the server makes the next Backup fail as signed out,
                    // while the client still holds its session.
                    lock (cloud.Server.Sync) cloud.Server.Tokens.Remove(WebConnector.Instance.Token);
                    form.Backup();
                    Assert.True(Until(() => VXMessageBox.Texts.Count == 2));
                    Assert.Equal("You are not signed in.", VXMessageBox.Texts.Last());
                }
            });
            // Only the first Backup stored a backup.
            Assert.Equal(before + 1, Backups);
        }

        [Fact]
        public void BackupSignedOutBacksUpAfterTheSignIn()
        {
            WebConnector.Instance.LogOut();
            // With the client signed out the form must sign in first. SignInUserId is set to 3,
            // the user whose backups Backups counts.
            cloud.Server.SignInUserId = 3;
            var before = Backups;
            Run(() =>
            {
                // The guard clicks the login panel at most once, and only while it is visible.
                bool clicked = false;
                using (var host = new Form())
                using (WhenOpen<WebSettingsForm>(f =>
                {
                    var panel = Find<WebReadyLoginPanel>(f, "webReadyLoginPanel1");
                    if (clicked || !panel.Visible) return;
                    clicked = true;
                    // No backup may exist before the sign-in.
                    Assert.Equal(before, Backups);
                    Click(panel);
                }))
                using (WhenOpen<WebProjectManageForm>(f => f.Close()))
                using (var form = new WebSettingsForm())
                {
                    host.Show();
                    TORLATIX.ValvaRia.WCProject.MainForm = host;
                    form.Backup();
                    Assert.True(Until(() => VXMessageBox.Texts.Contains("Backup finished")));
                }
            });
            Assert.True(WebConnector.Instance.IsLogged);
            Assert.Equal(before + 1, Backups);
        }

        [Fact]
        public void RestoreOpensTheWindowOnTheBackupTabWithItsListLoaded()
        {
            new WebBackupApiService().BackupToWeb(true).Wait();
            // These are captured inside the open handler and asserted after Run, because the
            // handler closes the form.
            int rows = -1;
            string tab = null;
            Run(() =>
            {
                using (WhenOpen<WebSettingsForm>(f =>
                {
                    tab = Find<UltraTabControl>(f, "utcWebSettings").ActiveTab?.Text;
                    rows = Find<UltraGrid>(f, "backupGrid").Rows.Count;
                    f.Close();
                }))
                using (var form = new WebSettingsForm())
                {
                    form.Restore();
                }
            });
            // Restore must open the form on the Backup tab with the grid already holding one row
            // per backup of user 3.
            Assert.Equal(("Backup", Backups), (tab, rows));
        }

        [Fact]
        public void ABackupHoldsTheFilesOfTheDataFolderAndLeavesItsSubFoldersOut()
        {
            // Puts one file in a Projects subfolder and one at the root of the data folder, so the
            // test can show that only the root-level file goes into the backup.
            Directory.CreateDirectory(Path.Combine(V9DataStructure.RootFolder, "Projects"));
            File.WriteAllText(Path.Combine(V9DataStructure.RootFolder, "Projects", "project.xml"), "<project/>");
            File.WriteAllText(Path.Combine(V9DataStructure.RootFolder, "layout.xml"), "<layout/>");
            new WebBackupApiService().BackupToWeb(true).Wait();
            var backup = new WebBackupApiService().GetBackup().First();
            // Deleting layout.xml after the backup lets the restore prove that it writes the file
            // back.
            File.Delete(Path.Combine(V9DataStructure.RootFolder, "layout.xml"));

            Assert.True(new WebBackupApiService().RestoreBackup(backup));

            Assert.Equal("<layout/>", File.ReadAllText(Path.Combine(V9DataStructure.RootFolder, "layout.xml")));
            // Reads the stored backup from the server's data folder as text. The name project.xml
            // must not appear anywhere in it.
            var stored = File.ReadAllText(Path.Combine(cloud.Server.DataDir, cloud.Server.Backups.Single(b => b.Key == backup.Key).Path));
            Assert.DoesNotContain("project.xml", stored);
        }
    }
}
