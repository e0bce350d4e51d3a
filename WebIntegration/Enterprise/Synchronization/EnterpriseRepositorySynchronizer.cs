using System;
using System.IO;
using System.Linq;
using System.Threading;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Repository;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.Synchronization
{
    /// <summary>
    /// Brings the signed-in user's store in line with the web service's master projects and work orders, now and
    /// then every few minutes on a worker thread, until stopped.
    /// </summary>
    public class EnterpriseRepositorySynchronizer
    {
        public static EnterpriseRepositorySynchronizer Instance { get; } = new EnterpriseRepositorySynchronizer();

        private static readonly TimeSpan Period = TimeSpan.FromMinutes(5);

        private readonly Timer timer;
        private readonly object running = new object();
        private SynchronizationContext context;

        /// <summary>Raised after each synchronisation: on the window thread that forced it, else on the worker thread.</summary>
        public event Action Synchronized;

        private EnterpriseRepositorySynchronizer()
        {
            timer = new Timer(_ => Synchronize());
        }

        /// <summary>Synchronises at once, and then periodically again.</summary>
        public void ForceSynchronization()
        {
            context = SynchronizationContext.Current as System.Windows.Forms.WindowsFormsSynchronizationContext;
            timer.Change(TimeSpan.Zero, Period);
        }

        public void Stop() => timer.Change(Timeout.Infinite, Timeout.Infinite);

        private void Synchronize()
        {
            lock (running)
            {
                var userId = EnterpriseWebConnector.Instance.UserId;
                var api = new EnterpriseProjectApiService();
                var masterProjects = userId == null ? null : api.GetMasterProjects();
                var workOrders = masterProjects == null ? null : api.GetWorkOrders();
                if (workOrders == null)
                {
                    return;
                }
                EnterpriseUserProjectRepository.Execute(userId, ctx =>
                {
                    foreach (var order in workOrders)
                    {
                        var local = ctx.WorkOrders.FirstOrDefault(w => w.Id == order.Id);
                        // Uploaded and OnHold follow Submitted here; the web service does not know them.
                        if (local != null && !local.ValidWebStatus && order.ProjectStatus == EnterpriseApi.Model.EnterpriseProjectStatus.Submitted)
                        {
                            order.ProjectStatus = local.ProjectStatus;
                        }
                        order.ProjectInfo = local?.ProjectInfo ?? new ProjectInfo();
                        order.ProjectInfo.ProjectId = order.ProjectId;
                        order.ProjectInfo.ProjectName = order.Name;
                        order.ProjectInfo.WebProjectId = order.WebProjectId ?? 0;
                        order.ProjectInfo.IsOnWeb = order.WebProjectId != null;
                        var folder = VXProjectHelper.ProjectDirectoryPath(order.ProjectId);
                        order.ProjectInfo.IsOnVX = folder != null;
                        if (folder != null)
                        {
                            // Project details show the dates of the project on this PC.
                            order.ProjectInfo.ProjectDate = Directory.GetCreationTime(folder);
                            order.ProjectInfo.ProjectLastLocalModifiedDateTime = UploadManager.LastModified(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
                        }
                    }
                    ctx.MasterProjects = masterProjects;
                    ctx.WorkOrders = workOrders.Cast<EnterpriseApi.Model.WorkOrderInfo>().ToList();
                    ctx.SaveChanges();
                });
            }
            if (context == null)
            {
                Synchronized?.Invoke();
            }
            else
            {
                context.Post(_ => Synchronized?.Invoke(), null);
            }
        }
    }
}
