using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORLATIX.Core;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.WebApi;

namespace TORLATIX.ValvaRia.WebIntegration.WebPublish
{
    /// <summary>
    /// Uploads projects to the cloud service, one after the other on a background thread: every file
    /// of the project's folder (or a Miraculix project's file), with the progress on the project.
    /// </summary>
    public partial class UploadManager : ProjectQueue
    {
        public static UploadManager Instance { get; } = new UploadManager();

        private readonly UploadProjectApiService m_uploadService = new UploadProjectApiService();
        private readonly Dictionary<Guid, UploadProjectInfoMiraculix> m_miraculix = new Dictionary<Guid, UploadProjectInfoMiraculix>();
        private string m_lastError;

        private UploadManager()
        {
            m_uploadService.OperationFailed += (sender, e) => m_lastError = e.Message;
        }

        /// <summary>Raised (on the thread that queued the upload) when an upload starts or ends.</summary>
        public event EventHandler UploadedProjectUpdated;

        /// <summary>The company's licence as read after the last change of the queue.</summary>
        public WebCompanyLicenseModel LatestCompanyLicense { get; private set; }

        public bool UploadProcessInProgress => InProgress;

        /// <summary>Queues the project's upload; its status becomes QUEUED.</summary>
        public void AddProjectToUpload(ProjectInfo project)
        {
            if (project.DiskUsage == 0)
            {
                UpdateProjectSize(project);
            }
            Enqueue(project, () =>
            {
                project.UploadError = UploadError.NONE;
                project.ProgressErrorText = null;
                project.Progress = 0;
                project.UploadStatus = UploadStatus.QUEUED;
            });
            LatestCompanyLicense = new WebLicenseApiService().GetCompanyLicense() ?? LatestCompanyLicense;
        }

        /// <summary>Queues the upload of a Miraculix project, whose only file is the one it was read from.</summary>
        public void AddMiraculixProjectToUpload(ProjectInfo project, UploadProjectInfoMiraculix upload)
        {
            lock (m_miraculix) m_miraculix[project.ProjectId] = upload;
            AddProjectToUpload(project);
        }

        /// <summary>The bytes of the queued and running uploads.</summary>
        public long GetQueuedProjectsSize() => Pending.Sum(p => p.DiskUsage);

        /// <summary>Measures the local copy; DiskUsage stays 0 when its folder is missing.</summary>
        public void UpdateProjectSize(ProjectInfo project)
        {
            project.DiskUsage = Files(project)?.Sum(f => new FileInfo(f.Value).Length) ?? 0;
        }

        /// <summary>
        /// Reads when the local copy last changed (null when its folder is missing) and when the copy on
        /// the web was last changed on the desktop, for the out-of-date check.
        /// </summary>
        public void UpdateProjectLastModifiedDate(ProjectInfo project)
        {
            var files = Files(project);
            project.ProjectLastLocalModifiedDateTime = files == null ? (DateTime?)null : LastModified(files.Values);
            project.ProjectLastModifiedDate = project.ProjectLastLocalModifiedDateTime;
            if (project.IsOnWeb)
            {
                project.ProjectLastWebModifiedDateTime = new WebProjectApiService().GetProject(project.WebProjectId)?.LastModifiedDate;
            }
        }

        protected override void Process(ProjectInfo project)
        {
            var files = Files(project) ?? throw new DirectoryNotFoundException(Translation.Msg(
                "TORLATIX.ValvaRia.WebIntegration.WebPublish.UploadManager", "ProjectFolderNotFound", "The project's folder was not found."));
            m_lastError = null;
            Update(p => p.UploadStatus = UploadStatus.UPLOADING);
            Post(() => UploadedProjectUpdated?.Invoke(this, EventArgs.Empty));

            var web = m_uploadService.StartUpload(project, LastModified(files.Values)) ?? throw new IOException(m_lastError);
            Transfer(files, f => new FileInfo(f.Value).Length, f => f.Key, (file, path) =>
            {
                var content = File.ReadAllBytes(file.Value);
                if (!m_uploadService.UploadFile(web.Id, path, content, File.GetLastWriteTime(file.Value))) throw new IOException(m_lastError);
                return content.Length;
            });
            web = m_uploadService.CompleteUpload(web.Id) ?? throw new IOException(m_lastError);

            LatestCompanyLicense = new WebLicenseApiService().GetCompanyLicense() ?? LatestCompanyLicense;
            Update(p =>
            {
                p.WebProjectId = web.Id;
                p.CompanyId = web.CompanyId;
                p.CompanyName = web.CompanyName;
                p.ProjectImportDate = web.ImportDate;
                p.ProjectUpdateDate = web.UpdateDate;
                p.ProjectLastWebModifiedDateTime = web.LastModifiedDate;
                p.WebDiskUsage = web.Size;
                p.Progress = 100;
                p.UploadingText = null;
                p.UploadStatus = UploadStatus.UPLOADED;
                p.IsOnWeb = true;
            });
            Post(() => UploadedProjectUpdated?.Invoke(this, EventArgs.Empty));
        }

        protected override void Failed(string message)
        {
            Update(p =>
            {
                p.ProgressErrorText = message;
                p.UploadError = UploadError.FAILED;
                p.UploadStatus = UploadStatus.Error;
            });
            Post(() => UploadedProjectUpdated?.Invoke(this, EventArgs.Empty));
        }

        protected override void Cancelled(ProjectInfo project)
        {
            project.Progress = 0;
            project.UploadStatus = UploadStatus.NONE;
            Post(() => UploadedProjectUpdated?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>The files to upload, by path relative to the project's folder; null when there are none to find.</summary>
        private Dictionary<string, string> Files(ProjectInfo project)
        {
            UploadProjectInfoMiraculix miraculix;
            lock (m_miraculix) m_miraculix.TryGetValue(project.ProjectId, out miraculix);
            if (miraculix != null)
            {
                return File.Exists(miraculix.FilePath) ? new Dictionary<string, string> { { Path.GetFileName(miraculix.FilePath), miraculix.FilePath } } : null;
            }
            var folder = VXProjectHelper.ProjectDirectoryPath(project.ProjectId);
            return folder == null ? null : Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .ToDictionary(f => RelativePath(folder, f));
        }

        internal static DateTime? LastModified(IEnumerable<string> files) =>
            files.Select(File.GetLastWriteTime).DefaultIfEmpty().Max();
    }
}
