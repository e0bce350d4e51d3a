/*
 * Builds a project-list group of enterprise projects held locally. It collects project IDs from
 * every user's work orders that are Accepted or GeneratingReport and flagged IsOnVX, then matches
 * them to PROJDIR rows in the system database. CreateEnterpriseLocalGroup replaces the shared
 * Group property before AddProjectToGroup fills it, so Group must be set before any project is
 * added. RemoveProject deletes one project directory entry by its key.
 */
using System.Collections.Generic;
using System.Linq;
using TORLATIX.Core;
using TORLATIX.ValvaRia.Business;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.Data.EF;
using TORLATIX.ValvaRia.LOGIC.ProjectList;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise
{
    public class EnterpriseProjectListService
    {
        private const string CLASS_NAME = "TORLATIX.App.ValvaRia.VX.LOGIC.ProjectList.EnterpriseProjectListService";
        public const string ENTERPRISE_LOCAL_GROUP_KEY = "EnterpriseLocal";
        public static readonly string EnterpriseLocalGroupDisplayName = Translation.Txt(CLASS_NAME, "EnterpriseLocalGroupdisplayName", "Enterprise Local");
        public ProjectListGroupItem Group { get; set; }

        public ProjectListGroupItem CreateEnterpriseLocalGroup()
        {
            var projects = GetEnterpriseLocalProjects();
            // Returns null rather than an empty group when the system database is missing or
            // nothing matches, and in that case Group keeps its earlier value.
            if (projects == null || projects.Count == 0)
                return null;

            Group = new ProjectListGroupItem(ENTERPRISE_LOCAL_GROUP_KEY, false) { DisplayName = EnterpriseLocalGroupDisplayName };

            projects.ForEach(p => AddProjectToGroup(p.PDIR_PK, p.PDIR_Key, p.PDIR_DatabaseType, p.PDIR_LastUsed, p.V_PDIR_DataSource));

            return Group;
        }

        private void AddProjectToGroup(System.Guid projectDirId, string projectName, string database, System.DateTime? lastUsageDate, string projectPath)
        {
            var dbType = RecognizeDatabase(database);
            // Only two mapped types are kept. For example, "sqlite" becomes MsAccess and is kept,
            // an empty or unknown string becomes MSSqlServerEnterprise40 and is kept, and "MSSQL"
            // becomes MSSqlExpress and is skipped.
            if (!dbType.In(DataBaseType.MsAccess, DataBaseType.MSSqlServerEnterprise40))
                return;

            // Every kept item is marked MsAccess, whichever of the two accepted types its database
            // string mapped to.
            var pli = new ProjectListItem(projectName, projectDirId)
            {
                Database = DataBaseType.MsAccess,
                LastUsageDate = lastUsageDate,
                Path = projectPath
            };

            Group.Projects.Add(pli);
        }

        private List<PROJDIR> GetEnterpriseLocalProjects()
        {
            // Each user's matching project IDs are flattened into one sequence, so an ID may
            // appear more than once, which does not matter for the Contains filter below.
            var workOrders = EnterpriseUserProjectRepository.AllUsersExecute(f => f.WorkOrders.Where(w => w.ProjectStatus == EnterpriseProjectStatus.Accepted || w.ProjectStatus == EnterpriseProjectStatus.GeneratingReport).Select(w => w.ProjectInfo).Where(p => p.IsOnVX).ToList()).SelectMany(p => p).Select(p => p.ProjectId);

            var systemDatabase = TORLATIXCommon.Application.Environment.SystemDatabase;

            if (systemDatabase == null)
                return null;

            return systemDatabase.Entity.PROJDIR.Where(p => workOrders.Contains(p.PDIR_PK)).ToList();
        }

        public void RemoveProject(System.Guid id)
        {
            var ext = TORLATIXCommon.Application.Environment.SystemDatabase.FindProjectDirByPK(id);

            // Deletes only when the lookup gives a valid entry; otherwise the call does nothing.
            // Commit saves the host's list, as when a work order's project is removed.
            if (ext.IsValid())
            {
                TORLATIXCommon.Application.Environment.SystemDatabase.Delete(ext);
                TORLATIXCommon.Application.Environment.SystemDatabase.Commit(true, false);
            }
        }


        private DataBaseType RecognizeDatabase(string database)
        {
            if (string.IsNullOrEmpty(database))
                return DataBaseType.MSSqlServerEnterprise40;

            // ToUpper makes the match case-insensitive.
            switch (database.ToUpper())
            {
                case "SQLCE": return DataBaseType.Vision3;
                case "MSSQL": return DataBaseType.MSSqlExpress;
                case "ORACLE": return DataBaseType.Oracle;
                case "SQLITE": return DataBaseType.MsAccess;
                default: return DataBaseType.MSSqlServerEnterprise40;
            }
        }
    }
}
