/*
 * Checks the Enterprise Local group that EnterpriseProjectListService builds from work orders in
 * per-user stores on this PC together with the host's project list. The Order helper writes an
 * order into a user's store and registers the same project id in the system database. The tests
 * then check which statuses, IsOnVX flags and database types let a project join, and that
 * RemoveProject takes it out of both the live and the saved list.
 */
using System;
using System.IO;
using System.Linq;
using TORLATIX.ValvaRia.Business;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise;
using Xunit;

namespace Tests
{
    /// <summary>The host's "Enterprise Local" project group, from the work orders that two users of this PC keep.</summary>
    public class EnterpriseLocalGroupTests : IClassFixture<CloudFixture>
    {
        /// <summary>
        /// This is the live system database; a new SystemDatabase instance is used below to read
        /// back the saved list.
        /// </summary>
        private static SystemDatabase Db => TORLATIXCommon.Application.Environment.SystemDatabase;

        private readonly CloudFixture cloud;

        public EnterpriseLocalGroupTests(CloudFixture cloud)
        {
            this.cloud = cloud;
        }

        [Fact]
        public void LocalGroupListsLocalProjectsOfAcceptedOrReportGeneratingOrdersAndRemoveProjectDropsTheEntry()
        {
            var accepted = Order("user-a", "Accepted A", EnterpriseProjectStatus.Accepted, "SQLITE");
            // An empty database type is expected to show as MsAccess, as checked below.
            var report = Order("user-b", "Report B", EnterpriseProjectStatus.GeneratingReport, "");
            // Submitted orders and projects with IsOnVX false must stay out of the group.
            Order("user-a", "Submitted A", EnterpriseProjectStatus.Submitted, "SQLITE");
            Order("user-b", "Not on this PC", EnterpriseProjectStatus.Accepted, "SQLITE", onVx: false);

            var group = new EnterpriseProjectListService().CreateEnterpriseLocalGroup();

            Assert.Equal("EnterpriseLocal", group.Key);
            Assert.Equal("Enterprise Local", group.DisplayName);
            Assert.Equal(new[] { "Accepted A", "Report B" }, group.Projects.Select(p => p.Name).OrderBy(n => n));
            var item = group.Projects.Single(p => p.Id == report);
            Assert.Equal(DataBaseType.MsAccess, item.Database);
            Assert.Equal(Db.FindProjectDirByPK(report).Data.V_PDIR_DataSource, item.Path);

            new EnterpriseProjectListService().RemoveProject(accepted);

            Assert.False(Db.FindProjectDirByPK(accepted).Found);
            Assert.False(new SystemDatabase().FindProjectDirByPK(accepted).Found, "the host's saved list still holds it");
            Assert.Equal(new[] { "Report B" }, new EnterpriseProjectListService().CreateEnterpriseLocalGroup().Projects.Select(p => p.Name));
        }

        [Theory]
        [InlineData("SomethingElse", true)]
        [InlineData("SQLCE", false)]
        public void OnlyProjectsWhoseDatabaseIsRecognisedAsLocalJoinTheGroup(string databaseType, bool listed)
        {
            var id = Order("user-c", "Typed " + databaseType, EnterpriseProjectStatus.Accepted, databaseType);

            var group = new EnterpriseProjectListService().CreateEnterpriseLocalGroup();

            // Unrecognised types fall back to MsAccess and join, while SQLCE keeps the project
            // out; the group may be null, and then the case counts as not listed.
            Assert.Equal(listed, group?.Projects.Any(p => p.Id == id && p.Database == DataBaseType.MsAccess) == true);
            // Removes the project again, so when this passes the exact name list in the other test
            // is not disturbed.
            new EnterpriseProjectListService().RemoveProject(id);
        }

        /// <summary>A work order in the user's store whose project the host lists (with the database type).</summary>
        private Guid Order(string userId, string name, EnterpriseProjectStatus status, string databaseType, bool onVx = true)
        {
            var id = Guid.NewGuid();
            EnterpriseUserProjectRepository.Execute(userId, ctx =>
            {
                ctx.WorkOrders.Add(new WorkOrderInfo
                {
                    Id = ctx.WorkOrders.Count + 1, ProjectId = id, Name = name, ProjectStatus = status,
                    ProjectInfo = new ProjectInfo { ProjectId = id, ProjectName = name, IsOnVX = onVx },
                });
                ctx.SaveChanges();
            });
            // Only the path under the fixture root is registered; the test does not create that
            // folder.
            Db.Add(id, name, Path.Combine(cloud.Root, "local", id.ToString()), databaseType);
            return id;
        }
    }
}
