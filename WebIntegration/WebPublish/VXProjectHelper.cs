using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORLATIX.ValvaRia.Data.EF;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebPublish
{
    /// <summary>The host's local projects: the system database's project list and their folders.</summary>
    public static class VXProjectHelper
    {
        /// <summary>Where downloaded projects go.</summary>
        public static string ProjectsRoot => UISettings.Current.Presets_ProjectsRoot;

        /// <summary>Whether the host lists the project and its folder is there.</summary>
        public static bool IsProjectAvailable(Guid projectId) => ProjectDirectoryPath(projectId) != null;

        public static bool IsProjectAvailable(PROJDIR dir) => dir != null && Directory.Exists(ProjectDirectoryPath(dir));

        public static string ProjectDirectoryPath(PROJDIR dir) => dir.V_PDIR_DataSource;

        /// <summary>The folder of a listed project, or null when it is not listed or its folder is missing.</summary>
        public static string ProjectDirectoryPath(Guid projectId)
        {
            var dir = SystemDatabase.FindProjectDirByPK(projectId);
            return dir != null && dir.Found && IsProjectAvailable(dir.Data) ? ProjectDirectoryPath(dir.Data) : null;
        }

        /// <summary>The host's projects whose folders are there, as rows of the web projects grid.</summary>
        internal static List<ProjectInfo> LocalProjects() =>
            SystemDatabase.Entity.PROJDIR.ToList().Where(IsProjectAvailable).Select(dir => new ProjectInfo
            {
                ProjectId = dir.PDIR_PK,
                ProjectName = dir.PDIR_Key,
                ProjectFolderName = Path.GetFileName(ProjectDirectoryPath(dir)),
                ProjectDatabaseType = dir.PDIR_DatabaseType,
                ProjectDate = Directory.GetCreationTime(ProjectDirectoryPath(dir)),
                CompanyId = WebConnector.Instance.UserCompanyId,
                IsOnVX = true,
            }).ToList();

        /// <summary>Lists a downloaded project with the host.</summary>
        internal static void Register(ProjectInfo project, string folder) =>
            SystemDatabase.Add(project.ProjectId, project.ProjectName, folder, project.ProjectDatabaseType);

        private static SystemDatabase SystemDatabase => TORLATIXCommon.Application.Environment.SystemDatabase;
    }
}
