/*
 * Checks the project history dialog against events that the fixture's server records. One test
 * creates a link, mails it, opens its address, lists the files and adds two history entries
 * directly. It then expects two rows in each of the three grids, and the shared grid alone visible
 * once the third history type is chosen. The other test opens the dialog on a project with no
 * events and expects the empty-state label, an empty type list and no visible grid. The
 * constructor signs in as the administrator and Dispose signs out.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Xunit;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>The project history dialog, with events that the cloud stand-in wrote.</summary>
    public class ProjectHistoryTests : IClassFixture<CloudFixture>, IDisposable
    {
        private readonly CloudFixture cloud;
        private readonly ProjectInfo project;

        public ProjectHistoryTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            Assert.True(new WebAccountService().Login("admin@demo-pipes.test", "secret", false));
            project = StoredProject.Add(cloud.Server, "South " + Guid.NewGuid().ToString("N").Substring(0, 6));
        }

        public void Dispose() => WebConnector.Instance.LogOut();

        /// <summary>
        /// The grid names are in the same order as the history types in the combo box, so index 2
        /// of the combo matches SharedHistoryGrid.
        /// </summary>
        private static readonly string[] Grids = { "DownloadHistoryGrid", "ViewHistoryGrid", "SharedHistoryGrid" };

        [Fact]
        public void ShowsTheDownloadsViewsAndSharesOfTheProjectByType()
        {
            var service = new WebProjectApiService();
            // Creating the link and mailing it make the two shared entries. The other four rows
            // come from opening the address, listing the files and the two entries added below.
            var link = service.AddProjectLink(project.CompanyId, project.ProjectId, project.WebProjectId);
            service.SendProjectLink(link, "inspector@city.test", project.WebProjectId);
            new WebClient().DownloadString(cloud.Server.LinkAddress(cloud.Server.Links.Single(l => l.Id == link.Id)));
            service.GetProjectFiles(project.WebProjectId);
            var record = cloud.Server.Projects.Single(p => p.Id == project.WebProjectId);
            // This is the Sync lock the tests take whenever they change the server's collections
            // directly.
            lock (cloud.Server.Sync)
            {
                cloud.Server.AddHistory(record, null, "DataDelivery", "Data delivered");
                cloud.Server.AddHistory(record, null, "Displayed", "Shown on the map");
            }
            Run(() =>
            {
                using (var dialog = new ManageProjectHistoryDialog(project))
                {
                    dialog.Show();
                    var types = Find<ComboBox>(dialog, "historyTypeCombo");
                    Assert.Equal(new[] { "Download History", "Viewed History", "Shared History" }, types.Items.Cast<object>().Select(types.GetItemText));
                    // All three grids are filled when the dialog loads, so their counts can be
                    // read before any type is chosen.
                    Assert.Equal(new[] { 2, 2, 2 }, Grids.Select(g => Find<UltraGrid>(dialog, g).Rows.Count));

                    // Choosing the third type must hide the other two grids.
                    types.SelectedIndex = 2;

                    Assert.Equal(new[] { "SharedHistoryGrid" }, Grids.Where(g => Find<UltraGrid>(dialog, g).Visible));
                    var shared = Find<UltraGrid>(dialog, "SharedHistoryGrid").Rows.Select(r => (string)r.Cells["Text"].Value + " " + r.Cells["Data"].Value + " " + r.Cells["UserName"].Value);
                    // The shared rows are listed with the later event first: the mail with its
                    // recipient, then the link creation with the link's full address as data. Each
                    // row ends with the signed-in user's name.
                    Assert.Equal(new[] { "Link sent inspector@city.test Anna Admin", "Link created " + cloud.Server.LinkAddress(cloud.Server.Links.Single(l => l.Id == link.Id)) + " Anna Admin" }, shared);
                }
            });
        }

        [Fact]
        public void SaysSoWhenThereIsNothingToShow()
        {
            Run(() =>
            {
                using (var dialog = new ManageProjectHistoryDialog(project))
                {
                    dialog.Show();
                    // With no events the dialog shows the label, offers no history types and keeps
                    // every grid hidden.
                    Assert.Equal("There is no data to show.", Find<Label>(dialog, "NoDataLabel").Text);
                    Assert.Equal(0, Find<ComboBox>(dialog, "historyTypeCombo").Items.Count);
                    Assert.DoesNotContain(Grids, g => Find<UltraGrid>(dialog, g).Visible);
                }
            });
        }
    }
}
