/*
 * Drives the enterprise work-order list control against the shared cloud fixture's server, signed
 * in as the operator. Each test opens the list inside a message loop and acts on it as a user
 * would, through clicks, context-menu entries and drops, then checks both the bar's groups and the
 * server's records. WhenShown answers the list's modal dialogs from polling timers, and Until
 * pumps messages while background synchronization catches up. Private handlers of the control are
 * reached by reflection under their exact names. Message-spread events are collected from the
 * constructor on, and Dispose removes what each test created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CloudServer;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using TORLATIX.Core;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.Data.EF;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Enterprise;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.Models;
using TORLATIX.ValvaRia.WebIntegration.UI.FormServices;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    /// <summary>
    /// The enterprise work-order list against the cloud stand-in's seeded work orders (signed in as the operator).
    /// Each test uses its own orders, since the server is shared by the class.
    /// </summary>
    public class EnterpriseWorkOrderTests : IClassFixture<CloudFixture>, IDisposable
    {
        /// <summary>
        /// Shared by every test in the class; its Server records are read and changed only under
        /// Server.Sync here.
        /// </summary>
        private readonly CloudFixture cloud;
        /// <summary>
        /// Windows made by OpenList, kept so Dispose can close them after the test.
        /// </summary>
        private readonly List<Form> hosts = new List<Form>();
        /// <summary>
        /// Timers from WhenShown keep ticking until Dispose, so an answer registered early in a
        /// test still answers dialogs opened later in it.
        /// </summary>
        private readonly List<Timer> timers = new List<Timer>();
        /// <summary>
        /// Every MessageSpread event since the constructor ran; tests wait here for EditProject and
        /// check ClosingEditingProject.
        /// </summary>
        private readonly List<SpreadMessageEventArgs> messages = new List<SpreadMessageEventArgs>();
        /// <summary>
        /// Filled on the first read of List and reused afterwards, so one test works with one
        /// control unless it calls OpenList itself.
        /// </summary>
        private ProjectListEnterprise shownList;

        public EnterpriseWorkOrderTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            // Drops answers and the default left by an earlier test, so only this test's queued
            // answers reach its message boxes.
            VXMessageBox.Answers.Clear();
            VXMessageBox.DefaultAnswer = null;
            // The list and the repository calls below work under this account's user id.
            Assert.True(new WebAccountService().Login("operator@demo-pipes.test", "secret", false));
            // Subscribed before any list exists so no message of the test is missed; removed again
            // in Dispose.
            Messaging.MessageSpread += OnMessage;
        }

        /// <summary>The list with North District Sewers chosen, made on the test's own thread (the constructor may run on another).</summary>
        private ProjectListEnterprise List
        {
            get
            {
                // Opening is deferred to the first use so the control is created on the thread
                // that runs the message loop.
                if (shownList == null)
                {
                    shownList = OpenList();
                    SelectMasterProject(shownList, "North District Sewers");
                }
                return shownList;
            }
        }

        /// <summary>
        /// Unhooks the message handler first, then stops the answering timers and closes every host
        /// window opened by OpenList.
        /// </summary>
        public void Dispose()
        {
            Messaging.MessageSpread -= OnMessage;
            timers.ForEach(t => t.Dispose());
            hosts.ForEach(h => h.Dispose());
        }

        [Fact]
        public void ListShowsMasterProjectsAndWorkOrdersByGroupAndFilters()
        {
            OnMessageLoop(() =>
            {
                // The combo must offer the two master projects in this order, and Park Avenue,
                // although among the seeded orders, must appear in none of the three groups.
                Assert.Equal(new[] { "Harbour Road", "North District Sewers" }, Combo(List).Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText));
                Assert.Contains("Mill Lane manholes", Names(List.ToDoGroup));
                Assert.Contains("Church Road", Names(List.InProgressGroup));
                Assert.Equal(new[] { "Station Square" }, Names(List.SubmittedGroup));
                Assert.DoesNotContain("Park Avenue", List.ToDoGroup.Items.Concat(List.InProgressGroup.Items).Concat(List.SubmittedGroup.Items).Select(i => i.Text));

                // A second, newly opened list starts on the master project chosen in the first
                // one, so the choice outlives the control.
                Assert.Equal("North District Sewers", OpenList().CurrentMasterProject.Name);

                var combo = Combo(List);
                // With the selection cleared, typed text filters the items: "HARB" leaves only
                // Harbour Road, so the match ignores case.
                combo.SelectedItem = null;
                combo.Text = "HARB";
                Assert.Equal(new[] { "Harbour Road" }, combo.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText));
            });
        }

        [Fact]
        public void ToDoOrderShowsWhatIsLeftAndOkTakesItDownloadsAndOpensIt()
        {
            OnMessageLoop(() =>
            {
                var shown = new List<string>();
                // Waits until the node label has replaced its loading text; the first two showings
                // are cancelled and the third confirmed (count 1 → Cancel, 2 → Cancel, 3 → OK).
                WhenShown<ToDoActionWorkOrderForm>(f => Label(f, "lblNodeValue") != "loading...", f =>
                {
                    // Each entry reads sections/nodes from the dialog's two labels.
                    shown.Add(Label(f, "lblSecValue") + "/" + Label(f, "lblNodeValue"));
                    f.DialogResult = shown.Count < 3 ? DialogResult.Cancel : DialogResult.OK;
                });
                // First showing, cancelled, so the order stays in To Do.
                Click(List, "Mill Lane manholes");
                // The refresh makes the order active again without opening it; a click still opens it once.
                List.RefreshWorkOrders();
                Click(List, "Mill Lane manholes");
                Assert.Equal("ToDo", Order("Mill Lane manholes").Status);

                // Third showing is confirmed, which takes the order and starts its download.
                var order = Click(List, "Main Street pipes");
                // All three showings reported the same counts, so cancelling changed nothing the
                // dialog reads.
                Assert.Equal(new[] { "7/8", "7/8", "7/8" }, shown);
                // EditProject carrying the order's project id arrives only once the downloaded
                // project is opened.
                Until(() => messages.Any(m => m.Message == Messages.EditProject && (Guid)m.Args[0] == order.ProjectId));
                Assert.True(VXProjectHelper.IsProjectAvailable(order.ProjectId));
                var record = Order("Main Street pipes");
                Assert.Equal("InProgress", record.Status);
                Assert.Equal(Server.EnterpriseId(3), record.AssignedUserId);
                // The server gets this PC's truck name after the status change, so the test waits
                // for it.
                Until(() => Order("Main Street pipes").TruckName == EnterpriseAliasUpdateManager.TruckName);
                // Once the project is local, the item's text gains the "[On local VX]" prefix.
                Until(() => List.InProgressGroup.Items.Any(i => i.Text == "[On local VX] Main Street pipes"));

                // The active order leaves the list, and the orders after it stay, when the web service gives it a status no group shows.
                Assert.Equal(order.Id, ((WorkOrderInfo)Bar(List).ActiveItem.Tag).Id);
                // Changed under the server's lock, as every access to its records in these tests
                // is.
                lock (cloud.Server.Sync) Order("Main Street pipes").Status = "Accepted";
                // Asks for a synchronization now instead of waiting for the synchronizer to run on
                // its own.
                TORLATIX.ValvaRia.WebIntegration.Enterprise.Synchronization.EnterpriseRepositorySynchronizer.Instance.ForceSynchronization();
                // Both must hold together: the changed order is gone and an order of another group
                // is still listed.
                Until(() => !Names(List.InProgressGroup).Contains("Main Street pipes") && Names(List.SubmittedGroup).Contains("Station Square"));
            });
        }

        [Fact]
        public void OrderHeldByAnotherPcShowsItsEventLogAndSubmittedOneOpensAfterItsQuestion()
        {
            OnMessageLoop(() =>
            {
                var logRows = -1;
                // Ready only once the grid is bound to the event-log list, which is loaded after
                // the form appears.
                WhenShown<DownloadingNotAllowedForm>(f => Control<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "gridLogList").DataSource is List<WorkOrderEventLogModel>, f =>
                {
                    logRows = ((List<WorkOrderEventLogModel>)Control<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "gridLogList").DataSource).Count;
                    // Under Mono no browser opens, so the address shows in the log.
                    VXMessageBox.Answers.Enqueue(DialogResult.OK);
                    // OnLinkClicked is invoked by reflection so the LinkClicked handling runs
                    // without a real mouse click; the queued OK answers any message box it raises.
                    var link = Control<LinkLabel>(f, "linkWeb");
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    f.DialogResult = DialogResult.OK;
                });
                // Standard error is redirected around the click so the written address can be read
                // back, then restored.
                var log = new StringWriter();
                var stderr = Console.Error;
                Console.SetError(log);
                var held = Click(List, "Church Road");
                Console.SetError(stderr);
                // Church Road's log held two entries when the form was shown.
                Assert.Equal(2, logRows);
                // The address is the configured web path, the inspection-manager route and the
                // held order's id.
                Assert.Contains(WebConnector.Instance._connectorConfig.ValvaRiaWebPath + "enterprise/#/app/inspection-manager/project/" + held.Id, log.ToString());
                // Showing the log did not take the order from the other PC.
                Assert.Equal("TRUCK-07", Order("Church Road").TruckName);

                // Marking the order as held by this PC lets the click open it; the queued Yes
                // answers the question asked before a submitted order opens.
                lock (cloud.Server.Sync) Order("Station Square").TruckName = EnterpriseAliasUpdateManager.TruckName;
                VXMessageBox.Answers.Enqueue(DialogResult.Yes);
                var order = Click(List, "Station Square");
                Until(() => messages.Any(m => m.Message == Messages.EditProject && (Guid)m.Args[0] == order.ProjectId));
                // Opening a submitted order leaves its status unchanged.
                Assert.Equal("Submitted", Order("Station Square").Status);
            });
        }

        [Fact]
        public void MenuMovesToInProgressAndSubmittedAndResetsToToDo()
        {
            OnMessageLoop(() =>
            {
                // Harbour Road's orders are used so this test doesn't disturb those of the other
                // tests.
                SelectMasterProject(List, "Harbour Road");
                // Both confirmations are answered OK for the whole test.
                WhenShown<ToDoActionWorkOrderForm>(null, f => f.DialogResult = DialogResult.OK);
                WhenShown<ResetWorkOrderForm>(null, f => f.DialogResult = DialogResult.OK);

                // Menu returns the order before clicking, since the click can move its item to
                // another group.
                var order = Menu(List, "Quay section A", "Move to In Progress");
                // Waits for both the server's truck name and the local prefix, which arrive
                // asynchronously.
                Until(() => Order("Quay section A").TruckName != null && List.InProgressGroup.Items.Any(i => i.Text == "[On local VX] Quay section A"));
                Assert.Equal("InProgress", Order("Quay section A").Status);

                // Checked without waiting, so the server already holds the new status when
                // PerformClick returns.
                Menu(List, "Quay section A", "Move to Submitted");
                Assert.Equal("Submitted", Order("Quay section A").Status);
                Assert.Equal("ManualUpload", Order("Quay section A").UploadType);
                Assert.Contains("Quay section A", Names(List.SubmittedGroup));

                // Held by this PC, so the click below downloads and opens the order instead of
                // asking to take it.
                lock (cloud.Server.Sync) Order("Quay section B").TruckName = EnterpriseAliasUpdateManager.TruckName;
                var reset = Click(List, "Quay section B");
                Until(() => VXProjectHelper.IsProjectAvailable(reset.ProjectId) && messages.Any(m => m.Message == Messages.EditProject));
                // Read before the reset, since the reset removes the project from the system
                // database.
                var folder = VXProjectHelper.ProjectDirectoryPath(reset.ProjectId);
                Until(() => List.InProgressGroup.Items.Any(i => i.Text == "[On local VX] Quay section B"));
                Menu(List, "Quay section B", "Reset to To Do");
                Assert.Equal("ToDo", Order("Quay section B").Status);
                Assert.Null(Order("Quay section B").TruckName);
                Assert.False(Directory.Exists(folder));
                Assert.False(TORLATIXCommon.Application.Environment.SystemDatabase.FindProjectDirByPK(reset.ProjectId).Found);
                Assert.Contains(messages, m => m.Message == Messages.ClosingEditingProject);

                // Dragged back to In Progress, a click downloads it again.
                var item = Item(List, "Quay section B");
                // After the reset the item's text has lost the local prefix.
                Assert.Equal("Quay section B", item.Text);
                // The bar's drag is imitated: the item is moved by hand, then the control's drop
                // handler runs with the same arguments the bar would pass.
                item.Group.Items.Remove(item);
                List.InProgressGroup.Items.Add(item);
                Call(List, "OnItemDropped", Bar(List), new ItemDroppedEventArgs(item, ItemDragAction.Move, List.ToDoGroup));
                // A click on the dropped order downloads its project again.
                Click(List, "Quay section B");
                Until(() => VXProjectHelper.IsProjectAvailable(reset.ProjectId));
            });
        }

        [Fact]
        public void DetailsListTheServersReviewOrTheLocalProjectsSectionsAndNodes()
        {
            OnMessageLoop(() =>
            {
                var rows = new List<string>();
                // Records sections/nodes row counts and the creation date shown, then cancels.
                WhenShown<ProjectDetailsForm>(null, f =>
                {
                    rows.Add(Control<DataGridView>(f, "sectionGrid").Rows.Count + "/" + Control<DataGridView>(f, "nodeGrid").Rows.Count + " " + Label(f, "lblCreationDateValue"));
                    f.DialogResult = DialogResult.Cancel;
                });
                Menu(List, "Mill Lane manholes", "Project details");
                // The order has no local project, so the three sections and three nodes come from
                // the server's review data.
                Assert.Equal($"3/3 {new DateTime(2026, 3, 3, 8, 0, 0)}", rows.Single());

                // Park Avenue is read from the local store, not from the bar, where it is not
                // listed.
                var order = EnterpriseUserProjectRepository.Execute(ctx => ctx.WorkOrders.First(w => w.Name == "Park Avenue"));
                var folder = Path.Combine(cloud.Root, "park");
                // Registers a local SQLite project for the order under the fixture's root folder.
                var dir = TORLATIXCommon.Application.Environment.SystemDatabase.Add(order.ProjectId, order.Name, folder, "SQLITE");
                new UserDatabase(dir.GetConnection()).ExecuteAction(ctx =>
                {
                    // One section with one inspection, so the details must show one row whose
                    // second cell is that inspection's start date.
                    ctx.SECTION.Add(new SECTION { OBJ_Key = "S1", Inspections = { new INSPECTION { INS_StartDate = new DateTime(2025, 5, 1) } } });
                    ctx.SaveAndSendMessages();
                });
                // Shown directly rather than from the menu, because Park Avenue has no item in the
                // bar.
                using (var form = new ProjectDetailsForm(order))
                {
                    form.Show();
                    Assert.Equal(1, Control<DataGridView>(form, "sectionGrid").Rows.Count);
                    Assert.Equal(new DateTime(2025, 5, 1).ToString(), Control<DataGridView>(form, "sectionGrid").Rows[0].Cells[1].Value);
                }
            });
        }

        [Fact]
        public void DetailsOfAnOrderOnThisPcShowItsProjectsDates()
        {
            var id = Guid.NewGuid();
            // Added to the server before the list opens, so its first synchronization brings the
            // order in as in progress under Main Street pipes' master project.
            lock (cloud.Server.Sync) cloud.Server.WorkOrders.Add(new WorkOrderRecord { Id = 190, ProjectId = id, MasterProjectId = Order("Main Street pipes").MasterProjectId, CompanyId = 1, Name = "Canal walk", Status = "InProgress" });
            var folder = Path.Combine(cloud.Root, "canal");
            TORLATIXCommon.Application.Environment.SystemDatabase.Add(id, "Canal walk", folder, "SQLITE");
            // Fixes the project file's last write time so the shown modification date can be
            // compared exactly.
            File.SetLastWriteTime(Path.Combine(folder, ProjectEntities.FileName), new DateTime(2026, 4, 1, 9, 30, 0));
            OnMessageLoop(() =>
            {
                var dates = new List<string>();
                WhenShown<ProjectDetailsForm>(null, f =>
                {
                    dates.Add(Label(f, "lblCreationDateValue"));
                    dates.Add(Label(f, "lblLastModifiedValue"));
                    f.DialogResult = DialogResult.Cancel;
                });
                Menu(List, "Canal walk", "Project details");
                // Creation date comes from the project folder, last-modified from the project
                // file.
                Assert.Equal(new[] { Directory.GetCreationTime(folder).ToString(), new DateTime(2026, 4, 1, 9, 30, 0).ToString() }, dates);
            });
        }

        [Fact]
        public void LogOutButtonAsksThenSignsOutAndClearsTheList()
        {
            OnMessageLoop(() =>
            {
                // Cancel at the question leaves the account signed in.
                VXMessageBox.Answers.Enqueue(DialogResult.Cancel);
                Call(List, "ProjectListEnterpriseLogOut_Click", null, null);
                Assert.True(WebConnector.Instance.IsLogged);

                VXMessageBox.Answers.Enqueue(DialogResult.OK);
                Call(List, "ProjectListEnterpriseLogOut_Click", null, null);
                Assert.False(WebConnector.Instance.IsLogged);
                // After signing out, the combo and the groups are emptied.
                Assert.Empty(Combo(List).Items.Cast<object>());
                Assert.Empty(List.ToDoGroup.Items);
            });
        }

        [Theory]
        [InlineData("ToDoGroup", "InProgressGroup", true)]
        [InlineData("ToDoGroup", "SubmittedGroup", false)]
        [InlineData("InProgressGroup", "ToDoGroup", false)]
        [InlineData("SubmittedGroup", "InProgressGroup", false)]
        public void DropsFollowTheGroupRules(string source, string target, bool allowed)
        {
            OnMessageLoop(() =>
            {
                // The service's rule and the control's drag-over handler must agree for each pair
                // of groups.
                Assert.Equal(allowed, ProjectListEnterpriseService.CanDropToGroup(source, target));
                // Takes the first item of the source group; each source in the data needs at least
                // one order under North District Sewers.
                var item = List.ToDoGroup.Items.Concat(List.InProgressGroup.Items).Concat(List.SubmittedGroup.Items).First(i => i.Group.Key == source);
                var args = new ItemDragOverEventArgs(item, Bar(List).Groups[target]);
                Call(List, "AllowItemDrop", null, args);
                Assert.Equal(allowed, args.AllowDrop);
            });
        }

        [Fact]
        public void EachGroupEnablesItsMenuEntries()
        {
            OnMessageLoop(() =>
            {
                // Comma-joins the entries that are both enabled and visible, in menu order.
                string Entries(string name)
                {
                    var menu = MenuOf(List, name);
                    return string.Join(",", menu.Where(m => m.Enabled && m.Visible).Select(m => m.Text));
                }
                // A to-do order can be moved to In Progress; an order held by another PC only
                // shows details; a submitted one also offers media upload.
                Assert.Equal("Move to In Progress,Project details", Entries("Mill Lane manholes"));
                Assert.Equal("Project details", Entries("Church Road"));
                Assert.Equal("Project details,Upload media", Entries("Station Square"));
            });
        }

        [Fact]
        public void StatusWithoutWebStatusChangesOnlyTheLocalStore()
        {
            // The order is stored only locally, under the signed-in user.
            var userId = EnterpriseWebConnector.Instance.UserId;
            var order = new WorkOrderInfo { Id = 999, ProjectId = Guid.NewGuid(), MasterProjectId = Guid.NewGuid(), ProjectStatus = EnterpriseProjectStatus.OnHold, ProjectInfo = new ProjectInfo() };
            EnterpriseUserProjectRepository.Execute(userId, ctx =>
            {
                ctx.WorkOrders.Add(order);
                ctx.SaveChanges();
            });
            order.ProjectStatus = EnterpriseProjectStatus.Uploaded;
            // Uploaded is written to the local store and reported as success.
            Assert.True(ProjectListEnterpriseService.UpdateWorkOrderStatus(order, userId, order.MasterProjectId));
            Assert.Equal(EnterpriseProjectStatus.Uploaded, EnterpriseUserProjectRepository.Execute(ctx => ctx.GetWorkOrderById(order.MasterProjectId, order.ProjectId).ProjectStatus));

            order.ProjectStatus = EnterpriseProjectStatus.InProgress;
            // InProgress is refused and reported as false.
            Assert.False(ProjectListEnterpriseService.UpdateWorkOrderStatus(order, userId, order.MasterProjectId));
        }

        private ProjectListEnterprise OpenList()
        {
            var synchronized = false;
            Action done = () => synchronized = true;
            // Subscribed before the control exists so a synchronization that ends during its
            // creation still counts.
            TORLATIX.ValvaRia.WebIntegration.Enterprise.Synchronization.EnterpriseRepositorySynchronizer.Instance.Synchronized += done;
            var host = new Form { Width = 320, Height = 600 };
            var control = new ProjectListEnterprise { Dock = DockStyle.Fill };
            host.Controls.Add(control);
            hosts.Add(host);
            host.Show();
            // Ready only when a synchronization has finished and both seeded master projects are
            // in the combo; with another count this times out.
            Until(() => synchronized && Combo(control).Items.Count == 2);
            TORLATIX.ValvaRia.WebIntegration.Enterprise.Synchronization.EnterpriseRepositorySynchronizer.Instance.Synchronized -= done;
            // Handles messages still queued by the loading before the control is used.
            Application.DoEvents();
            return control;
        }

        private void SelectMasterProject(ProjectListEnterprise control, string name)
        {
            var combo = Combo(control);
            // First throws when no master project has this name.
            combo.SelectedItem = combo.Items.Cast<Infragistics.Win.ValueListItem>().First(i => i.DisplayText == name);
            // Selection is applied asynchronously, so the test waits until the control reports the
            // new master project.
            Until(() => control.CurrentMasterProject?.Name == name);
        }

        private WorkOrderRecord Order(string name)
        {
            // First throws when the server has no order of this name.
            lock (cloud.Server.Sync) return cloud.Server.WorkOrders.First(w => w.Name == name);
        }

        private void OnMessage(object sender, SpreadMessageEventArgs e) => messages.Add(e);

        /// <summary>Answers each form of the type, once it is ready, while a test's action runs.</summary>
        private void WhenShown<T>(Func<T, bool> ready, Action<T> answer) where T : Form
        {
            // A WinForms timer ticks on the loop's thread, including inside a dialog's own modal
            // loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Forms that already have a DialogResult are skipped so one showing is answered
                // once; ToList copies OpenForms because answering can close forms.
                foreach (var form in Application.OpenForms.OfType<T>().Where(f => f.Visible && f.DialogResult == DialogResult.None && (ready == null || ready(f))).ToList())
                {
                    answer(form);
                }
            };
            timer.Start();
            timers.Add(timer);
        }

        private static UltraComboEditor Combo(ProjectListEnterprise control) => Control<UltraComboEditor>(control, "masterProjectComboBox");

        private static UltraExplorerBar Bar(ProjectListEnterprise control) => Control<UltraExplorerBar>(control, "tlbrProjectGroups");

        /// <summary>
        /// Each bar item's Tag holds its WorkOrderInfo; names come from there, not from the
        /// displayed text, which may carry a prefix.
        /// </summary>
        private static IEnumerable<string> Names(UltraExplorerBarGroup group) => group.Items.Select(i => ((WorkOrderInfo)i.Tag).Name).ToList();

        private static UltraExplorerBarItem Item(ProjectListEnterprise control, string name) =>
            Bar(control).Groups.SelectMany(g => g.Items).First(i => ((WorkOrderInfo)i.Tag).Name == name);

        /// <summary>Clicks the order's entry in the bar, as the user does.</summary>
        private static WorkOrderInfo Click(ProjectListEnterprise control, string name)
        {
            var item = Item(control, name);
            Label entry = null;
            // The bar draws each item as a Label tagged with it; the label may appear only after
            // layout, hence the wait.
            Until(() => (entry = Bar(control).Controls.OfType<Label>().FirstOrDefault(l => l.Tag == item)) != null);
            // A left click at (5, 5) is raised through the protected OnMouseClick, as a real click
            // would.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            return (WorkOrderInfo)item.Tag;
        }

        private static List<MenuItem> MenuOf(ProjectListEnterprise control, string name)
        {
            // A fresh menu is filled by the control's own handler for the item, so entries and
            // their enabled state are the real ones.
            var args = new CancelableContextMenuInitializingEventArgs(Item(control, name), ClickArea.Item, new ContextMenu());
            Call(control, "TlbrProjectGroups_ContextMenuInitializing", Bar(control), args);
            return args.ContextMenu.MenuItems.Cast<MenuItem>().ToList();
        }

        private static WorkOrderInfo Menu(ProjectListEnterprise control, string name, string entry)
        {
            var order = (WorkOrderInfo)Item(control, name).Tag;
            // PerformClick runs the entry's handler before returning.
            MenuOf(control, name).First(m => m.Text == entry).PerformClick();
            return order;
        }

        /// <summary>
        /// Private instance handlers only; a renamed handler makes GetMethod return null and the
        /// call fail.
        /// </summary>
        private static void Call(object target, string method, object sender, object args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new[] { sender, args });

        /// <summary>
        /// Searches all nested controls; Single throws unless exactly one control has the name.
        /// </summary>
        private static T Control<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static string Label(Control parent, string name) => parent.Controls.Find(name, true).Single().Text;

        /// <summary>Runs the test inside a window's message loop, as the host runs the list.</summary>
        private static void OnMessageLoop(Action body)
        {
            Exception error = null;
            // Opacity 0 keeps the window that only carries the loop out of sight.
            using (var loop = new Form { ShowInTaskbar = false, Opacity = 0 })
            {
                loop.Shown += (s, e) =>
                {
                    try
                    {
                        // Runs from Shown, so the loop is already running while the body works.
                        body();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    // Closing ends Application.Run even when the body failed.
                    loop.Close();
                };
                Application.Run(loop);
            }
            if (error != null)
            {
                // Rethrows after the loop has ended, keeping the original stack trace.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Runs the message loop until the condition holds (at most 20 s).</summary>
        private static void Until(Func<bool> condition)
        {
            // The 20-second limit is counted from the first check, and a timeout fails the test
            // with "Timed out".
            var end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "Timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
