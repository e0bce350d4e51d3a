using System;
using System.Collections.Generic;
using System.Linq;
using TORLATIX.Core.UI;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>The company's projects on the cloud service, joined with the host's local projects.</summary>
    public partial class WebProjectApiService : WebApiServiceBase
    {
        /// <summary>
        /// The web projects and the local ones in one list: a project on both sides is one row. Null
        /// when the service fails.
        /// </summary>
        public BindingListInvoked<ProjectInfo> GetUserProjects()
        {
            var webProjects = Call(() => WebApiClient.Get<List<WebProjectModel>>("api/projects"));
            if (webProjects == null) return null;

            var projects = VXProjectHelper.LocalProjects();
            foreach (var web in webProjects)
            {
                var project = projects.FirstOrDefault(p => p.ProjectId == web.ProjectId);
                if (project == null)
                {
                    project = new ProjectInfo { ProjectId = web.ProjectId, ProjectName = web.Name, ProjectDatabaseType = web.DatabaseType, ProjectDate = web.CreatedDate };
                    projects.Add(project);
                }
                project.IsOnWeb = true;
                project.WebProjectId = web.Id;
                project.CompanyId = web.CompanyId;
                project.CompanyName = web.CompanyName;
                project.ProjectImportDate = web.ImportDate;
                project.ProjectUpdateDate = web.UpdateDate;
                project.WebDiskUsage = web.Size;
            }
            ((ProjectQueue)UploadManager.Instance).UpdateProjectStatus(projects);
            DownloadManager.Instance.UpdateProjectStatus(projects);
            return new BindingListInvoked<ProjectInfo>(projects.OrderBy(p => p.ProjectName).ToList());
        }

        public bool DeleteProject(Guid projectId, int webProjectId) =>
            Call(() => WebApiClient.Delete<bool>("api/projects/" + webProjectId));

        /// <summary>One web project, or null.</summary>
        public WebProjectModel GetProject(int webProjectId) =>
            Call(() => WebApiClient.Get<WebProjectModel>("api/projects/" + webProjectId));

        /// <summary>The stored files of a web project, or null.</summary>
        public List<WebProjectFileModel> GetProjectFiles(int webProjectId) =>
            Call(() => WebApiClient.Get<List<WebProjectFileModel>>($"api/projects/{webProjectId}/files"));

        /// <summary>One stored file's content, or null.</summary>
        public byte[] GetProjectFile(int webProjectId, string path) =>
            Call(() => WebApiClient.GetBytes($"api/projects/{webProjectId}/file?path={Uri.EscapeDataString(path)}"));
    }
}
