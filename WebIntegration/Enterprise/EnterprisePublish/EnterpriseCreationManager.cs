using System;
using System.Collections.Concurrent;
using System.Threading;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish
{
    /// <summary>Creates work orders on the web service and follows how far each creation has come.</summary>
    public partial class EnterpriseCreationManager
    {
        public static EnterpriseCreationManager Instance { get; } = new EnterpriseCreationManager();

        /// <summary>The creations being followed, by work order id.</summary>
        private readonly ConcurrentDictionary<int, CreateWorkOrderInfo> statuses = new ConcurrentDictionary<int, CreateWorkOrderInfo>();

        /// <summary>The job that asks the web service how far the creations have come; null while stopped.</summary>
        private Timer checkStatusJob;

        /// <summary>Raised, on a worker thread, when the creation statuses have changed.</summary>
        public event Action StatusesUpdated;

        public bool TryGetWorkOrderStatusInfo(int workOrderId, out CreateWorkOrderInfo info) => statuses.TryGetValue(workOrderId, out info);

        public void StopCheckStatusJob() => Interlocked.Exchange(ref checkStatusJob, null)?.Dispose();
    }
}
