/*
 * Web projects are downloaded through the ProjectQueue base. AddProjectToDownload stores the
 * caller's callbacks and queues the project, and the base's background thread then calls Process.
 * Process fetches every file into a sibling ".download" folder, swaps that folder in for the old
 * one and registers it. A service call that returns null is turned into an IOException carrying
 * m_lastError; the base catches it and calls Failed. Every ending goes through Finish, which hands
 * the callbacks back to the queuing thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.WebApi;

namespace TORLATIX.ValvaRia.WebIntegration.WebPublish
{
    /// <summary>
    /// Downloads web projects, one after the other on a background thread, into the host's projects
    /// root (or over the project's local copy), and registers each with the host.
    /// </summary>
    public partial class DownloadManager : ProjectQueue
    {
        public static DownloadManager Instance { get; } = new DownloadManager();

        private readonly WebProjectApiService m_projectService = new WebProjectApiService();
        /// <summary>
        /// Keyed by project id, so queuing the same project again replaces its callbacks. Locked
        /// because the queuing thread writes it and the worker thread reads it.
        /// </summary>
        private readonly Dictionary<Guid, Tuple<Action, Action>> m_callbacks = new Dictionary<Guid, Tuple<Action, Action>>();
        private string m_lastError;

        private DownloadManager()
        {
            // Null results from the service carry no reason, so this keeps the last failure
            // message for the IOException. Process clears it for each project.
            m_projectService.OperationFailed += (sender, e) => m_lastError = e.Message;
        }

        public bool DownloadProcessInProgress => InProgress;

        /// <summary>
        /// Queues the project's download. When it ends, onError runs if it failed, then onFinished,
        /// both on the thread that queued it; DownloadStatus is DOWNLOADED after a success.
        /// </summary>
        public void AddProjectToDownload(ProjectInfo project, Action onFinished, Action onError = null)
        {
            Enqueue(project, () =>
            {
                lock (m_callbacks) m_callbacks[project.ProjectId] = Tuple.Create(onFinished, onError);
                project.DownloadError = DownloadError.NONE;
                project.ProgressErrorText = null;
                project.Progress = 0;
                project.DownloadStatus = DownloadStatus.QUEUED;
            });
        }

        protected override void Process(ProjectInfo project)
        {
            m_lastError = null;
            Update(p => p.DownloadStatus = DownloadStatus.DOWNLOADING);
            var files = m_projectService.GetProjectFiles(project.WebProjectId) ?? throw new IOException(m_lastError);

            // Uses the existing local copy's folder if there is one, else a folder named after the
            // project under the projects root.
            var folder = VXProjectHelper.ProjectDirectoryPath(project.ProjectId) ?? Path.Combine(VXProjectHelper.ProjectsRoot, project.ProjectName);
            // For example, "C:\P\Alpha\" becomes "C:\P\Alpha.download". A leftover from an aborted
            // run is removed first.
            var temporary = folder.TrimEnd('\\', '/') + ".download";
            if (Directory.Exists(temporary)) Directory.Delete(temporary, true);
            Transfer(files, f => f.Size, f => f.Path, (file, relativePath) =>
            {
                var content = m_projectService.GetProjectFile(project.WebProjectId, relativePath) ?? throw new IOException(m_lastError);
                var path = Path.Combine(temporary, relativePath);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, content);
                File.SetLastWriteTime(path, file.Modified);
                return content.Length;
            });
            // Makes sure the folder exists when there are no files, so the Move still has a
            // source.
            Directory.CreateDirectory(temporary);
            // The old copy is deleted only after every file has arrived, so a failure earlier
            // leaves it intact.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            Directory.Move(temporary, folder);
            VXProjectHelper.Register(project, folder);

            Update(p =>
            {
                p.ProjectFolderName = Path.GetFileName(folder);
                p.UploadingText = null;
                p.Progress = 100;
                p.DownloadStatus = DownloadStatus.DOWNLOADED;
                p.IsOnVX = true;
            });
            Finish(project, false);
        }

        protected override void Failed(string message)
        {
            // Failed is not given the project, so it takes the current one from Update to pass to
            // Finish.
            ProjectInfo failed = null;
            Update(p =>
            {
                p.ProgressErrorText = message;
                p.DownloadError = DownloadError.FAILED;
                p.UploadingText = null;
                p.DownloadStatus = DownloadStatus.NONE;
                failed = p;
            });
            Finish(failed, true);
        }

        protected override void Cancelled(ProjectInfo project)
        {
            project.Progress = 0;
            project.DownloadStatus = DownloadStatus.NONE;
            Finish(project, false);
        }

        /// <summary>Runs the project's callbacks: onError after a failure, then onFinished.</summary>
        private void Finish(ProjectInfo project, bool failed)
        {
            Tuple<Action, Action> callbacks;
            lock (m_callbacks)
            {
                // Removing the entry means the callbacks run once. When there is no entry,
                // callbacks stays null and Post ignores it.
                m_callbacks.TryGetValue(project.ProjectId, out callbacks);
                m_callbacks.Remove(project.ProjectId);
            }
            if (failed) Post(callbacks?.Item2);
            Post(callbacks?.Item1);
        }
    }
}
