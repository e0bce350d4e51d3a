using System;
using System.Collections.Generic;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>Uploads a project's files to the cloud service: start, one call per file, complete.</summary>
    public class UploadProjectApiService : WebApiServiceBase
    {
        /// <summary>Starts the upload of a project (a new one, or a new version of one on the web).</summary>
        public WebProjectModel StartUpload(ProjectInfo project, DateTime? lastModified) =>
            Call(() => WebApiClient.Post<WebProjectModel>("api/projects/upload", new WebProjectModel
            {
                ProjectId = project.ProjectId,
                Name = project.ProjectName,
                DatabaseType = project.ProjectDatabaseType,
                CreatedDate = project.ProjectDate,
                LastModifiedDate = lastModified,
            }));

        /// <summary>Sends a file with its time of last change, which the service keeps for downloads.</summary>
        public bool UploadFile(int webProjectId, string relativePath, byte[] content, DateTime modified) =>
            Call(() => WebApiClient.PostBytes<bool>($"api/projects/{webProjectId}/files?path={Uri.EscapeDataString(relativePath)}&modified={Uri.EscapeDataString(modified.ToString("o"))}", content));

        /// <summary>Makes the uploaded files the project's web version.</summary>
        public WebProjectModel CompleteUpload(int webProjectId) =>
            Call(() => WebApiClient.Post<WebProjectModel>($"api/projects/{webProjectId}/complete", null));
    }
}
