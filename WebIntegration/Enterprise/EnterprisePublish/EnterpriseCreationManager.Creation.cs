using System;
using System.Linq;
using System.Threading;
using TORLATIX.Core.Logs;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.Synchronization;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish
{
    public partial class EnterpriseCreationManager
    {
        private static readonly TimeSpan CheckPeriod = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Asks the web service to create the work order from the assets, then follows its progress: the order
        /// shows in the store as being created (Calculated) until the web service has put it in To Do.
        /// </summary>
        public void BeginWorkOrderCreation(Guid masterProjectId, string workOrderName, CreateFeatureWrapper features)
        {
            var api = new EnterpriseProjectApiService();
            api.OperationFailed += (s, e) => Logger.Get<EnterpriseCreationManager>(VXComponent.WebIntegration).Warning("Work order creation failed: " + e.Message);
            var id = api.CreateWorkOrder(masterProjectId, workOrderName, features);
            if (id == null)
            {
                return;
            }
            statuses[id.Value] = new CreateWorkOrderInfo();
            EnterpriseRepositorySynchronizer.Instance.ForceSynchronization();
            var job = new Timer(_ => CheckStatuses(), null, Timeout.Infinite, Timeout.Infinite);
            if (Interlocked.CompareExchange(ref checkStatusJob, job, null) == null)
            {
                job.Change(CheckPeriod, CheckPeriod);
            }
            else
            {
                job.Dispose();
            }
        }

        /// <summary>
        /// Asks how far the unfinished creations have come. A finished one (or one the web service no longer
        /// knows) stays at 100% until the store, synchronised, shows the order in To Do.
        /// </summary>
        private void CheckStatuses()
        {
            if (!Monitor.TryEnter(statuses))
            {
                return;
            }
            try
            {
                var api = new EnterpriseProjectApiService();
                var finished = false;
                foreach (var id in statuses.Where(s => s.Value.CrationPercentage < 100).Select(s => s.Key).ToList())
                {
                    var info = api.GetWorkOrderCreationStatus(id) ?? new CreateWorkOrderInfo { CrationPercentage = 100 };
                    statuses[id] = info;
                    finished |= info.CrationPercentage >= 100;
                }
                if (statuses.Values.All(s => s.CrationPercentage >= 100))
                {
                    StopCheckStatusJob();
                }
                if (finished)
                {
                    EnterpriseRepositorySynchronizer.Instance.ForceSynchronization();
                }
            }
            finally
            {
                Monitor.Exit(statuses);
            }
            StatusesUpdated?.Invoke();
        }
    }
}
