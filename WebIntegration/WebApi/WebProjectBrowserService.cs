using System;
using System.Collections.Generic;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>The folders and files of one web project, and download addresses for its files.</summary>
    public class WebProjectBrowserService : WebApiServiceBase
    {
        private readonly ProjectInfo m_project;

        public WebProjectBrowserService(ProjectInfo projectInfo)
        {
            m_project = projectInfo;
        }

        /// <summary>The entries of a folder ("" for the top), or null when the service fails.</summary>
        public List<ProjectFileModel> GetFiles(string relativePath) =>
            Call(() => WebApiClient.Get<List<ProjectFileModel>>($"api/projects/{m_project.WebProjectId}/browse?path={Uri.EscapeDataString(relativePath ?? "")}"));

        /// <summary>A time-limited address that downloads the file without signing in, or null.</summary>
        public string GetObjectPreSignedUrl(string fileKey) =>
            Call(() => WebApiClient.Get<string>($"api/projects/{m_project.WebProjectId}/file-url?key={Uri.EscapeDataString(fileKey)}"));
    }
}
