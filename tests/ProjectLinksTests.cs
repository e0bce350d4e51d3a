/*
 * Drives the Project Links dialog and its send dialog against the fixture's server, and holds the
 * StoredProject helpers that the other test classes import. The constructor signs in as the
 * administrator, stores a fresh project and clears the recorded message texts, so assertions on
 * VXMessageBox.Texts see only this test's messages. Answers queued in VXMessageBox.Answers before
 * Run are there for the prompts that the dialogs show. Grid cells are edited through the
 * DataGridView inside the grid, and cell-button handlers are raised by name through Call.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudServer;
using Infragistics.Win.UltraWinGrid;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.Data.EF;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Xunit;
using static Tests.UiDriver;
using static Tests.StoredProject;

namespace Tests
{
    /// <summary>The Project Links dialog and the send dialog, with a project stored on the cloud stand-in.</summary>
    public class ProjectLinksTests : IClassFixture<CloudFixture>, IDisposable
    {
        private readonly CloudFixture cloud;
        private readonly ProjectInfo project;

        public ProjectLinksTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            Assert.True(new WebAccountService().Login("admin@demo-pipes.test", "secret", false));
            project = StoredProject.Add(cloud.Server, "North " + Guid.NewGuid().ToString("N").Substring(0, 6));
            // Texts collects the messages shown. Clearing it here limits the later assertions to
            // this test.
            VXMessageBox.Texts.Clear();
        }

        public void Dispose() => WebConnector.Instance.LogOut();

        [Fact]
        public void AddMakesALinkThatTheDialogListsWithItsAddress()
        {
            Run(() =>
            {
                using (var dialog = new ManageProjectLinksDialog(project))
                {
                    Assert.Equal(0, Grid(dialog).Rows.Count);
                    Click(Find<Control>(dialog, "btnAddLink"));
                    Assert.Equal(1, Grid(dialog).Rows.Count);
                }
                // A second dialog reads the links afresh, so the row it lists must come from the
                // stored link and not from the first dialog's grid.
                using (var dialog = new ManageProjectLinksDialog(project))
                {
                    var link = cloud.Server.Links.Single(l => l.ProjectId == project.ProjectId);
                    // A link with no custom address opens at the server's base Url, then Project/,
                    // the project's Guid and the link id.
                    Assert.Equal($"{cloud.Server.Url}Project/{project.ProjectId}/{link.Id}", Grid(dialog).Rows.Single().Cells["OpenLink"].Value);
                }
            });
        }

        [Fact]
        public void ACustomAddressThatAnotherLinkHasIsRefusedAndAFreeOneIsSaved()
        {
            var service = new WebProjectApiService();
            // Two links are added, so the second row can try to take the address that the first
            // row has just saved.
            service.AddProjectLink(project.CompanyId, project.ProjectId, project.WebProjectId);
            service.AddProjectLink(project.CompanyId, project.ProjectId, project.WebProjectId);
            var address = "main-" + project.WebProjectId;
            // The queued OK answers the message shown when the second edit is refused.
            VXMessageBox.Answers.Enqueue(DialogResult.OK);
            Run(() =>
            {
                using (var dialog = new ManageProjectLinksDialog(project))
                {
                    Edit(Grid(dialog), 0, "ProjectUrl", address);
                    // Upper-casing the same address shows that the duplicate check ignores case.
                    Edit(Grid(dialog), 1, "ProjectUrl", address.ToUpper());

                    Assert.Equal(new[] { "Project with such a url already exists in the system." }, VXMessageBox.Texts);
                    // The refused value is not left in the cell.
                    Assert.Null(Grid(dialog).Rows[1].Cells["ProjectUrl"].Value);
                    // With a custom address the open link becomes Project/ plus that address, in
                    // place of the Guid and id.
                    Assert.Equal(cloud.Server.Url + "Project/" + address, Grid(dialog).Rows[0].Cells["OpenLink"].Value);
                }
            });
            // On the server the first link keeps the address and the second has none, listed in
            // the order the links were added.
            Assert.Equal(new[] { address, null }, cloud.Server.Links.Where(l => l.ProjectId == project.ProjectId).Select(l => l.ProjectUrl));
        }

        [Fact]
        public void DeleteRemovesTheLinkAndClearsTheLocalWebLink()
        {
            // Registers a local SQLite project database under the same project id and sets its
            // PRJ_WebLink, so the test can check that Delete clears it.
            var folder = Path.Combine(cloud.Root, "local", project.ProjectName);
            var local = TORLATIXCommon.Application.Environment.SystemDatabase.Add(project.ProjectId, project.ProjectName, folder, "SQLITE");
            var database = new UserDatabase(local.GetConnection());
            database.ExecuteAction(data => { data.PROJECT.Single().PRJ_WebLink = "shared"; data.SaveAndSendMessages(); });
            new WebProjectApiService().AddProjectLink(project.CompanyId, project.ProjectId, project.WebProjectId);
            // The queued OK answers the prompt that the delete shows.
            VXMessageBox.Answers.Enqueue(DialogResult.OK);
            Run(() =>
            {
                using (var dialog = new ManageProjectLinksDialog(project))
                {
                    // Calls the grid's cell-button handler with the Delete cell, as a click on
                    // that button would.
                    Call(dialog, "ultraGrid1_ClickCellButton", new CellEventArgs(Grid(dialog).Rows[0].Cells["Delete"]));
                    Assert.Equal(0, Grid(dialog).Rows.Count);
                }
            });
            Assert.DoesNotContain(cloud.Server.Links, l => l.ProjectId == project.ProjectId);
            // Delete also clears the web link in the local project database, read back here
            // through the same UserDatabase.
            database.ExecuteAction(data => Assert.Null(data.PROJECT.Single().PRJ_WebLink));
        }

        [Fact]
        public void CopyPutsTheAddressOnTheClipboard()
        {
            new WebProjectApiService().AddProjectLink(project.CompanyId, project.ProjectId, project.WebProjectId);
            Run(() =>
            {
                using (var dialog = new ManageProjectLinksDialog(project))
                {
                    var row = Grid(dialog).Rows[0];
                    Call(dialog, "ultraGrid1_ClickCellButton", new CellEventArgs(row.Cells["Copy"]));
                    // The clipboard must hold exactly the row's OpenLink value.
                    Assert.Equal(row.Cells["OpenLink"].Value, Clipboard.GetText());
                }
            });
        }

        [Fact]
        public void SendRefusesAnInvalidAddressThenTheServerKeepsTheMail()
        {
            new WebProjectApiService().AddProjectLink(project.CompanyId, project.ProjectId, project.WebProjectId);
            var refused = false;
            Run(() =>
            {
                using (var dialog = new ManageProjectLinksDialog(project))
                using (WhenOpen<SendProjectLinkDialog>(send =>
                {
                    var email = Find<Control>(send, "tbEmail");
                    email.Text = "inspector at city";
                    Click(Find<Control>(send, "btnSend"));
                    // The send dialog still being visible after Send with an invalid address shows
                    // that it refused. The second Send, with a valid address, goes through.
                    refused = send.Visible;
                    email.Text = "inspector@city.test";
                    Click(Find<Control>(send, "btnSend"));
                }))
                {
                    Call(dialog, "ultraGrid1_ClickCellButton", new CellEventArgs(Grid(dialog).Rows[0].Cells["SendEmail"]));
                }
            });
            var link = cloud.Server.Links.Single(l => l.ProjectId == project.ProjectId);
            // The server records the mail by link id, and its body must carry the link's address.
            var mail = cloud.Server.LinkMails.Single(m => m.LinkId == link.Id);
            Assert.True(refused);
            Assert.Equal("inspector@city.test", mail.To);
            Assert.Contains(cloud.Server.LinkAddress(link), mail.Body);
        }

        [Fact]
        public void TheCustomUrlTakesOnlyLettersDigitsAndDashes()
        {
            new WebProjectApiService().AddProjectLink(project.CompanyId, project.ProjectId, project.WebProjectId);
            Run(() =>
            {
                using (var dialog = new ManageProjectLinksDialog(project))
                {
                    // The key handler acts on the current cell, so the ProjectUrl cell of row 0 is
                    // made current first. Columns are matched by the key of the grid column kept
                    // in their Tag.
                    var view = Grid(dialog).Controls.OfType<DataGridView>().Single();
                    view.CurrentCell = view.Rows[0].Cells.Cast<DataGridViewCell>().Single(c => ((UltraGridColumn)c.OwningColumn.Tag).Key == "ProjectUrl");
                    // Each character goes through the grid's protected OnKeyPress by reflection,
                    // and those marked Handled are the ones the handler drops.
                    var dropped = "aZ7-\b /.ä_".Where(key =>
                    {
                        var e = new KeyPressEventArgs(key);
                        typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid(dialog), new object[] { e });
                        return e.Handled;
                    });
                    // Letters, a digit, the dash and backspace pass. Space, slash, dot, a letter
                    // outside a to z and the underscore are dropped.
                    Assert.Equal(" /.ä_", new string(dropped.ToArray()));
                }
            });
        }

        private static UltraGrid Grid(Control dialog) => Find<UltraGrid>(dialog, "ultraGrid1");

        /// <summary>Types a value into a cell as the user would, and leaves the cell.</summary>
        private static void Edit(UltraGrid grid, int row, string column, string value)
        {
            var view = grid.Controls.OfType<DataGridView>().Single();
            // Setting the cell value through the DataGridView stands in for the user's typing, and
            // the grid's end-of-edit handling then saves or refuses it.
            view[view.Columns.Cast<DataGridViewColumn>().Single(c => ((UltraGridColumn)c.Tag).Key == column).Index, row].Value = value;
        }
    }

    /// <summary>
    /// Builds stored projects and calls private handlers for the test classes, which import these
    /// members with using static.
    /// </summary>
    internal static class StoredProject
    {
        /// <summary>Stores a project with a folder of files on the cloud stand-in, as an upload leaves it; gives the grid's row for it.</summary>
        public static ProjectInfo Add(Server server, string name)
        {
            // Under the server's Sync lock the new id is one above the highest stored id, or 1
            // when none is stored, so two tests adding at once can't take the same id.
            lock (server.Sync)
            {
                var record = new ProjectRecord { Id = server.Projects.Select(p => p.Id).DefaultIfEmpty().Max() + 1, ProjectId = Guid.NewGuid(), CompanyId = 1, Name = name, Complete = true };
                record.Folder = Path.Combine(server.DataDir, "projects", record.Id.ToString());
                // The stored folder holds project.xml at its root and Media\Video\S-1.mpg, the
                // layout that the browser and download tests expect.
                Directory.CreateDirectory(Path.Combine(record.Folder, "Media", "Video"));
                File.WriteAllText(Path.Combine(record.Folder, "project.xml"), "<ProjectEntities />");
                File.WriteAllText(Path.Combine(record.Folder, "Media", "Video", "S-1.mpg"), "video of S-1");
                server.Projects.Add(record);
                // WebProjectId is the server's numeric id and ProjectId is the record's Guid.
                return new ProjectInfo { ProjectId = record.ProjectId, WebProjectId = record.Id, CompanyId = 1, ProjectName = name, IsOnWeb = true };
            }
        }

        /// <summary>Calls a screen's event handler.</summary>
        public static void Call(object target, string handler, EventArgs args)
        {
            try
            {
                // Handlers take a sender and args, and the target is passed as its own sender. The
                // method is looked up as a non-public instance method of the target's runtime
                // type.
                target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new[] { target, args });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its original stack, so assertions and
                // Record.Exception see it instead of TargetInvocationException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
