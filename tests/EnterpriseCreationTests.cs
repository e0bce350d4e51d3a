using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using TORLATIX.Core.UI.MessageDialogs;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise;
using Xunit;
using static Tests.UiDriver;

namespace Tests
{
    /// <summary>Add work order (CreateWorkOrderForm) with the work-order list open, signed in as the operator.</summary>
    public class EnterpriseCreationTests : IClassFixture<CloudFixture>
    {
        private readonly CloudFixture cloud;

        public EnterpriseCreationTests(CloudFixture cloud)
        {
            this.cloud = cloud;
            // Drops answers queued by an earlier test, so every box is answered with OK unless a
            // test queues another answer.
            VXMessageBox.Answers.Clear();
            VXMessageBox.DefaultAnswer = DialogResult.OK;
            Assert.True(new WebAccountService().Login("operator@demo-pipes.test", "secret", false));
        }

        [Fact]
        public void AGoodNameStartsTheCreationWhichShowsInProcessingAndThenInToDo()
        {
            Run(() =>
            {
                using (var host = new Form { Width = 320, Height = 600 })
                {
                    var list = OpenList(host, "Harbour Road");
                    using (var form = new CreateWorkOrderForm(new[] { "S-1", "S-2" }, new[] { "MH-1" }))
                    {
                        form.Show();
                        // Sections come before nodes, each name tagged with (SEC) or (NOD).
                        Assert.Equal(new[] { "S-1 (SEC)", "S-2 (SEC)", "MH-1 (NOD)" }, ((ListView)Find<Control>(form, "lstAssets")).Items.Cast<ListViewItem>().Select(i => i.Text));
                        Find<UltraTextEditor>(form, "txtWorkOrderName").Text = "Quay section C";
                        Click(form.cmdOk);
                        Assert.Equal(DialogResult.OK, form.DialogResult);
                    }

                    // During creation the item reads as the name plus a percentage, such as "Quay
                    // section C (Creating... 40%)"; only the start and end are matched because the
                    // figure changes.
                    Assert.True(Until(() => list.ProcessingGroup.Visible && list.ProcessingGroup.Items.Any(i => i.Text.StartsWith("Quay section C (Creating... ") && i.Text.EndsWith("%)"))));
                    // Creation may take a while, so this wait gets a longer limit.
                    Assert.True(Until(() => Names(list.ToDoGroup).Contains("Quay section C"), 20000));
                    Assert.Empty(list.ProcessingGroup.Items.Cast<UltraExplorerBarItem>());
                }
            });
            // The server's record must point at the chosen master project, hold one review per
            // asset in the given order and refer to a project the server has.
            var order = cloud.Server.WorkOrders.Single(w => w.Name == "Quay section C");
            Assert.Equal(cloud.Server.MasterProjects.Single(m => m.Name == "Harbour Road").Id, order.MasterProjectId);
            Assert.Equal(new[] { "S-1", "S-2" }, order.SectionReviews.Select(r => r.Key));
            Assert.Equal(new[] { "MH-1" }, order.NodeReviews.Select(r => r.Key));
            Assert.Contains(cloud.Server.Projects, p => p.ProjectId == order.ProjectId);
        }

        [Fact]
        public void NameCheckRefusesAnEmptyNameAndATakenOneWhoseFreeSuggestionIsFilledIn()
        {
            Run(() =>
            {
                using (var host = new Form())
                {
                    OpenList(host, "North District Sewers");
                    using (var form = new CreateWorkOrderForm(new[] { "S-9" }, null))
                    {
                        form.Show();
                        var name = Find<UltraTextEditor>(form, "txtWorkOrderName");
                        // A new form proposes today's date as the name, written as year_month_day
                        // with zero padding.
                        Assert.Equal(DateTime.Now.ToString("yyyy_MM_dd"), name.Text);
                        var orders = cloud.Server.WorkOrders.Count;

                        // A name of spaces counts as empty.
                        name.Text = " ";
                        Click(form.cmdOk);
                        Assert.Equal("Work order name must not be empty!", VXMessageBox.Texts.Last());

                        // This differs only in case from the seeded "Main Street pipes", so the
                        // check is expected to ignore case.
                        name.Text = "main street PIPES";
                        Click(form.cmdOk);
                        Assert.Equal("Work order with this name already exists!", VXMessageBox.Texts.Last());
                        // The refused name is replaced by a free suggestion: the typed text, case
                        // kept, with " (2)" appended.
                        Assert.Equal("main street PIPES (2)", name.Text);

                        Assert.Equal(DialogResult.None, form.DialogResult);
                        Assert.Equal(orders, cloud.Server.WorkOrders.Count);
                    }
                }
            });
        }

        /// <summary>Shows the work-order list, once synchronised, with the master project chosen (as the host's list pane).</summary>
        private static ProjectListEnterprise OpenList(Form host, string masterProject)
        {
            var list = new ProjectListEnterprise { Dock = DockStyle.Fill };
            host.Controls.Add(list);
            host.Show();
            var combo = Find<UltraComboEditor>(list, "masterProjectComboBox");
            // Waits for synchronisation to fill the combo; the seeded server is expected to offer
            // exactly two master projects.
            Assert.True(Until(() => combo.Items.Count == 2));
            combo.SelectedItem = combo.Items.Cast<ValueListItem>().Single(i => i.DisplayText == masterProject);
            // The list follows the selection later, so the test waits for CurrentMasterProject to
            // match.
            Assert.True(Until(() => list.CurrentMasterProject?.Name == masterProject));
            return list;
        }

        /// <summary>
        /// Names come from the items' WorkOrderInfo tags, not their text, which carries a progress
        /// suffix in Processing; ToList takes a snapshot.
        /// </summary>
        private static IEnumerable<string> Names(UltraExplorerBarGroup group) => group.Items.Cast<UltraExplorerBarItem>().Select(i => ((WorkOrderInfo)i.Tag).Name).ToList();
    }
}
