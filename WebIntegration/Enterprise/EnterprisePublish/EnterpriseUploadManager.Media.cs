/*
 * Sends the media files of work orders' projects to the web service through a queue of projects.
 * AddWorkOrderToUploadMedias marks the order On Hold, resets the project's upload state and queues
 * it. For each queued project the base queue calls Process, which finds the order's id, asks the
 * web service for an upload address and sends every media file under the project's folder. Failed
 * and Cancelled record the other outcomes. Every outcome goes through Save into the signed-in
 * user's store and through Log into a shared, timestamped list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORLATIX.Core;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish
{
    /// <summary>
    /// The media side: the pictures and videos in the folders of submitted work orders' projects, sent one
    /// order after the other on a background thread. A queued order shows as Uploading and can be taken out
    /// until its turn; while its media wait the order is On Hold, once sent it is Uploaded.
    /// </summary>
    public partial class EnterpriseUploadManager : ProjectQueue
    {
        /// <summary>
        /// The scope under which this class's texts are looked up in Translation.
        /// </summary>
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish.EnterpriseUploadManager";

        /// <summary>
        /// Compared with the lowercased extension, so ".JPG" also matches; files with any other
        /// extension are not sent.
        /// </summary>
        private static readonly string[] MediaExtensions =
            { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff", ".mp4", ".mpg", ".mpeg", ".avi", ".wmv", ".mov", ".mkv" };

        /// <summary>
        /// Static and shared by every instance; Log and the getter both lock on it.
        /// </summary>
        private static readonly List<string> Logs = new List<string>();

        /// <summary>What happened to the queued work orders, oldest first.</summary>
        public static IEnumerable<string> WorkOrderQueueLogs
        {
            // A copy, so a caller can go through it while new lines are added.
            get { lock (Logs) return Logs.ToList(); }
        }

        public void AddWorkOrderToUploadMedias(ProjectInfo project)
        {
            // A project that is already pending is not queued twice, and its store entry and
            // progress stay as they are.
            if (Pending.Contains(project))
            {
                return;
            }
            // The store shows the order On Hold before the project is queued.
            Save(project, w => w.ProjectStatus = EnterpriseProjectStatus.OnHold);
            Log(project, Translation.Txt(CLASS_NAME, "LogQueued", "added to the media upload queue"));
            // Clears what an earlier failed attempt left, so the window shows a fresh upload.
            project.UploadError = UploadError.NONE;
            project.ProgressErrorText = null;
            project.UploadErrorCustomText = null;
            project.Progress = 0;
            project.UploadStatus = UploadStatus.UPLOADING;
            Enqueue(project);
        }

        /// <summary>Takes the project's order out of the queue; false once its upload has started.</summary>
        public bool RemoveWorkOrderFromQueue(Guid projectId)
        {
            var project = Pending.FirstOrDefault(p => p.ProjectId == projectId);
            // An unknown project, or one the queue will no longer give up, returns false and logs
            // nothing.
            if (project == null || !RemoveProjectFromQueue(project))
            {
                return false;
            }
            Log(project, Translation.Txt(CLASS_NAME, "LogRemoved", "removed from the media upload queue"));
            return true;
        }

        protected override void Process(ProjectInfo project)
        {
            var api = new EnterpriseProjectApiService();
            string error = null;
            // Keeps the message of the latest failed call, so the exceptions thrown below carry
            // it.
            api.OperationFailed += (s, e) => error = e.Message;
            // The order is looked up by project id in the signed-in user's store; without a match
            // the upload stops with an exception before anything is sent.
            var workOrderId = EnterpriseUserProjectRepository.Execute(ctx => ctx.WorkOrders.FirstOrDefault(w => w.ProjectId == project.ProjectId)?.Id)
                ?? throw new InvalidOperationException(Translation.Msg(CLASS_NAME, "WorkOrderNotFound", "The work order was not found."));
            var folder = VXProjectHelper.ProjectDirectoryPath(project.ProjectId)
                ?? throw new DirectoryNotFoundException(Translation.Msg(CLASS_NAME, "ProjectFolderNotFound", "The project's folder was not found."));
            Log(project, Translation.Txt(CLASS_NAME, "LogStarted", "media upload started"));
            Update(p => p.UploadStatus = UploadStatus.RetrieveUrl);
            // A null address means the call failed, and error then holds its message.
            var url = api.StartMediaUpload(workOrderId) ?? throw new IOException(error);

            // Every subfolder is searched.
            var files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Where(f => MediaExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).ToList();
            Update(p => p.UploadStatus = UploadStatus.UPLOADING);
            // Each file is read whole and sent under its path relative to the project folder; the
            // delegate returns the bytes sent, and a failed file throws, so the remaining files
            // are not sent.
            Transfer(files, f => new FileInfo(f).Length, f => RelativePath(folder, f), (file, path) =>
            {
                var content = File.ReadAllBytes(file);
                if (!api.UploadMediaFile(url, path, content))
                {
                    throw new IOException(error);
                }
                return content.Length;
            });
            // Reached only after every file has been sent.
            Update(p =>
            {
                p.Progress = 100;
                p.UploadingText = null;
                p.UploadStatus = UploadStatus.UPLOADED;
            });
            // Saved inside Update, so the store gets the project's UPLOADED state together with
            // the order's Uploaded status.
            Update(p => Save(p, w => w.ProjectStatus = EnterpriseProjectStatus.Uploaded));
            Log(project, Translation.Txt(CLASS_NAME, "LogUploaded", "{0} media files uploaded", files.Count));
        }

        protected override void Failed(string message)
        {
            Update(p =>
            {
                p.ProgressErrorText = message;
                p.UploadError = UploadError.FAILED;
                p.UploadStatus = UploadStatus.Error;
                // The empty change copies only the error state into the store and leaves the
                // order's status as it is.
                Save(p, w => { });
                Log(p, Translation.Txt(CLASS_NAME, "LogFailed", "media upload failed: {0}", message));
            });
        }

        protected override void Cancelled(ProjectInfo project)
        {
            // Only a project whose cancellation was asked for becomes CANCELED and is stored; any
            // other project is left unchanged.
            if (project.UploadStatus == UploadStatus.CANCELLING)
            {
                project.UploadStatus = UploadStatus.CANCELED;
                Save(project, w => { });
            }
        }

        /// <summary>Changes the project's work order in the signed-in user's store and keeps its upload state there.</summary>
        private static void Save(ProjectInfo project, Action<WorkOrderInfo> change) => EnterpriseUserProjectRepository.Execute(ctx =>
        {
            var workOrder = ctx.WorkOrders.FirstOrDefault(w => w.ProjectId == project.ProjectId);
            // When the store has no order for the project, nothing is changed or written.
            if (workOrder != null)
            {
                change(workOrder);
                // Only these three upload fields are kept in the store; progress is not.
                workOrder.ProjectInfo.UploadStatus = project.UploadStatus;
                workOrder.ProjectInfo.UploadError = project.UploadError;
                workOrder.ProjectInfo.ProgressErrorText = project.ProgressErrorText;
                ctx.SaveChanges();
            }
        });

        private static void Log(ProjectInfo project, string text)
        {
            lock (Logs)
            {
                Logs.Add($"{DateTime.Now:yyyy-MM-dd HH:mm:ss}  {project.ProjectName}: {text}");
            }
        }
    }
}
