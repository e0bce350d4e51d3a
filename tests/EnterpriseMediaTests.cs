using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Synchronization;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using Xunit;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>
    /// Upload media (UploadMediaForm) and Upload logs, signed in as the operator, with the seeded work orders of
    /// "North District Sewers" on this PC (each with a picture and a video). The server is shared by the class.
    /// </summary>
    public class EnterpriseMediaTests : IClassFixture<CloudFixture>
    {
        private readonly CloudFixture cloud;

        public EnterpriseMediaTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            // Drops answers queued by an earlier test and answers OK to every other box a test
            // raises.
            VXMessageBox.Answers.Clear();
            VXMessageBox.DefaultAnswer = DialogResult.OK;
            Assert.True(new WebAccountService().Login("operator@demo-pipes.test", "secret", false));
            // xUnit builds the class once per test, so this runs again before every test.
            foreach (var order in cloud.Server.WorkOrders.Where(w => w.CompanyId == 1))
            {
                var folder = Path.Combine(cloud.Root, "local", order.Id.ToString());
                Directory.CreateDirectory(Path.Combine(folder, "Video"));
                // Two files per order; the upload log later reports "2 media files".
                File.WriteAllBytes(Path.Combine(folder, "Video", "pipe.mp4"), new byte[4000]);
                File.WriteAllBytes(Path.Combine(folder, "manhole.jpg"), new byte[500]);
                TORLATIXCommon.Application.Environment.SystemDatabase.Add(order.ProjectId, order.Name, folder, "SQLITE");
            }
            // Waits up to 10 seconds for the forced synchronisation, then detaches the handler so
            // later runs do not set an event nobody waits on.
            var synchronized = new System.Threading.ManualResetEventSlim();
            Action done = synchronized.Set;
            EnterpriseRepositorySynchronizer.Instance.Synchronized += done;
            EnterpriseRepositorySynchronizer.Instance.ForceSynchronization();
            Assert.True(synchronized.Wait(10000));
            EnterpriseRepositorySynchronizer.Instance.Synchronized -= done;
            EnterpriseUserProjectRepository.Execute(ctx =>
            {
                ctx.LastSelectedMasterProject = ctx.MasterProjects.Single(m => m.Name == "North District Sewers");
                ctx.SaveChanges();
            });
        }

        [Fact]
        public void UploadListsOrdersOnHoldSendsTheirMediaCancelsAQueuedOneAndShowsUploadedOnesOnRequest()
        {
            // Two on-hold orders are listed; Church Road, already uploaded, shows only once "show
            // uploaded" is ticked.
            SetStatus("Main Street pipes", EnterpriseProjectStatus.OnHold);
            SetStatus("Mill Lane manholes", EnterpriseProjectStatus.OnHold);
            SetStatus("Church Road", EnterpriseProjectStatus.Uploaded);
            Run(() =>
            {
                using (var form = new UploadMediaForm())
                {
                    form.Show();
                    var grid = Find<UltraGrid>(form, "ugProjects");
                    Assert.Equal(new[] { "Main Street pipes", "Mill Lane manholes" }, Names(grid));

                    // While the test holds the server's Sync lock, the first upload is expected to
                    // stall at RetrieveUrl, so the second stays queued as UPLOADING with a Cancel
                    // button, and clicking that button sets it back to NONE.
                    lock (cloud.Server.Sync)
                    {
                        ClickUpload(form, grid, "Main Street pipes");
                        Assert.True(Until(() => Project(grid, "Main Street pipes").UploadStatus == UploadStatus.RetrieveUrl));
                        ClickUpload(form, grid, "Mill Lane manholes");
                        Assert.Equal(UploadStatus.UPLOADING, Project(grid, "Mill Lane manholes").UploadStatus);
                        Assert.True(Until(() => "Cancel".Equals(Row(grid, "Mill Lane manholes").Cells["UploadButton"].Value)));
                        ClickUpload(form, grid, "Mill Lane manholes");
                    }
                    Assert.Equal(UploadStatus.NONE, Project(grid, "Mill Lane manholes").UploadStatus);
                    // Releasing the lock lets the first upload finish.
                    Assert.True(Until(() => Project(grid, "Main Street pipes").UploadStatus == UploadStatus.UPLOADED));
                    // Ordered by name length to get a fixed order: "Video/pipe.mp4" has 14
                    // characters and "manhole.jpg" has 11; the video keeps its subfolder in the
                    // path.
                    Assert.Equal(new[] { "Video/pipe.mp4", "manhole.jpg" }, Order("Main Street pipes").Media.OrderByDescending(m => m.Length));
                    Assert.Empty(Order("Mill Lane manholes").Media);
                    Assert.Equal(EnterpriseProjectStatus.Uploaded, Local("Main Street pipes").ProjectStatus);

                    // Ticking the box adds the Uploaded orders: the seeded Church Road and the one
                    // just sent.
                    Find<UltraCheckEditor>(form, "showUploaded").Checked = true;
                    Assert.Contains("Church Road", Names(grid));
                    Assert.Contains("Main Street pipes", Names(grid));
                }
            });
        }

        [Fact]
        public void FromTheSubmittedMenuTheOrderIsListedAndSentAndAFailedUploadShowsItsErrorInRed()
        {
            // Park Avenue is taken off the server so its upload fails; the finally block puts it
            // back and clears its local upload state, since this class shares the server and the
            // store.
            var gone = Order("Park Avenue");
            SetStatus("Park Avenue", EnterpriseProjectStatus.OnHold);
            lock (cloud.Server.Sync) cloud.Server.WorkOrders.Remove(gone);
            try
            {
                Run(() =>
                {
                    // The form opened from the submitted menu gets Station Square; its grid also
                    // holds the on-hold Park Avenue row.
                    using (var form = new UploadMediaForm(new[] { Local("Station Square") }))
                    {
                        // The order's data is still being sent when the form opens, as right after Move to Submitted.
                        var data = Local("Station Square");
                        lock (cloud.Server.Sync)
                        {
                            // Starts the submit on another task while the lock is held, so the
                            // data stays mid-send, and shows the form only once the order is
                            // UPLOADING, so the form has to pick up an upload already running.
                            System.Threading.Tasks.Task.Run(() => EnterpriseUploadManager.Instance.AddWorkOrderToSubmitData(data));
                            Assert.True(Until(() => data.ProjectInfo.UploadStatus == UploadStatus.UPLOADING));
                            form.Show();
                        }
                        var grid = Find<UltraGrid>(form, "ugProjects");
                        Assert.Contains("Station Square", Names(grid));
                        Assert.True(Until(() => Project(grid, "Station Square").UploadStatus == UploadStatus.UPLOADED));
                        Assert.Equal(2, Order("Station Square").Media.Count);

                        ClickUpload(form, grid, "Park Avenue");
                        // A failed upload shows Error, its status text in red and the server's
                        // message as the tooltip.
                        Assert.True(Until(() => Project(grid, "Park Avenue").UploadStatus == UploadStatus.Error));
                        Assert.True(Until(() => Row(grid, "Park Avenue").Cells["ProgressStatusText"].Appearance.ForeColor == Color.Red));
                        Assert.Equal("No such work order.", Row(grid, "Park Avenue").Cells["ProgressStatusText"].ToolTipText);
                    }
                    // A new form must still show the error, so the status outlives the form that
                    // started the upload.
                    using (var again = new UploadMediaForm())
                    {
                        again.Show();
                        Assert.Equal(UploadStatus.Error, Project(Find<UltraGrid>(again, "ugProjects"), "Park Avenue").UploadStatus);
                    }
                });
            }
            finally
            {
                lock (cloud.Server.Sync) cloud.Server.WorkOrders.Add(gone);
                EnterpriseUserProjectRepository.Execute(ctx =>
                {
                    ctx.WorkOrders.Single(w => w.Name == "Park Avenue").ProjectInfo.UploadStatus = UploadStatus.NONE;
                    ctx.SaveChanges();
                });
            }
        }

        [Fact]
        public void AnUploadKeepsItsResultWhenItsFormIsClosedOrOpenedAgain()
        {
            SetStatus("Main Street pipes", EnterpriseProjectStatus.OnHold);
            SetStatus("Mill Lane manholes", EnterpriseProjectStatus.OnHold);
            Run(() =>
            {
                foreach (var name in new[] { "Main Street pipes", "Mill Lane manholes" })
                {
                    // On the first pass the form is disposed under the lock, and on the second
                    // another form is opened and closed; in both cases the upload must finish once
                    // the lock is released.
                    var form = new UploadMediaForm();
                    form.Show();
                    lock (cloud.Server.Sync)
                    {
                        ClickUpload(form, Find<UltraGrid>(form, "ugProjects"), name);
                        if (name == "Main Street pipes") form.Dispose();
                        else using (var again = new UploadMediaForm()) again.Show();
                    }
                    Assert.True(Until(() => Local(name).ProjectStatus == EnterpriseProjectStatus.Uploaded));
                    Assert.True(Until(() => Local(name).ProjectInfo.UploadStatus == UploadStatus.UPLOADED));
                    form.Dispose();
                }
            });
        }

        [Fact]
        public void UploadLogsListsTheQueueLogNewestFirst()
        {
            SetStatus("Main Street pipes", EnterpriseProjectStatus.OnHold);
            Run(() =>
            {
                using (var form = new UploadMediaForm())
                {
                    form.Show();
                    var grid = Find<UltraGrid>(form, "ugProjects");
                    ClickUpload(form, grid, "Main Street pipes");
                    Assert.True(Until(() => Project(grid, "Main Street pipes").UploadStatus == UploadStatus.UPLOADED));
                    List<string> lines = null;
                    // The handler copies the first column of the log window and closes it; the
                    // using ends the watch once the click returns.
                    using (WhenOpen<UploadLogs>(logs =>
                    {
                        lines = Find<DataGridView>(logs, "grLogs").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
                        logs.Close();
                    }))
                    {
                        Click(Find<UltraButton>(form, "btnUploadLogs"));
                    }
                    // Newest first, with only the line ends compared; the 2 matches the two files
                    // written per order.
                    Assert.EndsWith("Main Street pipes: 2 media files uploaded", lines[0]);
                    Assert.EndsWith("Main Street pipes: media upload started", lines[1]);
                    Assert.EndsWith("Main Street pipes: added to the media upload queue", lines[2]);
                }
            });
        }

        /// <summary>
        /// Single throws if the name is missing or repeated on the server.
        /// </summary>
        private CloudServer.WorkOrderRecord Order(string name) => cloud.Server.WorkOrders.Single(w => w.Name == name);

        /// <summary>
        /// Reads the order from the user's store on each call, so waits see the statuses that the
        /// upload saves.
        /// </summary>
        private static WorkOrderInfo Local(string name) => EnterpriseUserProjectRepository.Execute(ctx => ctx.WorkOrders.Single(w => w.Name == name));

        private static void SetStatus(string name, EnterpriseProjectStatus status) => EnterpriseUserProjectRepository.Execute(ctx =>
        {
            ctx.WorkOrders.Single(w => w.Name == name).ProjectStatus = status;
            ctx.SaveChanges();
        });

        /// <summary>
        /// ToList takes a snapshot of the grid's current rows.
        /// </summary>
        private static IEnumerable<string> Names(UltraGrid grid) => grid.Rows.Select(r => ((ProjectInfo)r.ListObject).ProjectName).ToList();

        private static UltraGridRow Row(UltraGrid grid, string name) => grid.Rows.Single(r => ((ProjectInfo)r.ListObject).ProjectName == name);

        private static ProjectInfo Project(UltraGrid grid, string name) => (ProjectInfo)Row(grid, name).ListObject;

        /// <summary>Clicks the row's Upload Media / Cancel button.</summary>
        private static void ClickUpload(UploadMediaForm form, UltraGrid grid, string name) =>
            typeof(UploadMediaForm).GetMethod("ugProjects_ClickCellButton", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { grid, new CellEventArgs(Row(grid, name).Cells["UploadButton"]) });
    }
}
