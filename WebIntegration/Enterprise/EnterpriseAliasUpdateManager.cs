using System;
using System.Threading.Tasks;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise
{
    /// <summary>Tells the web service which PC (truck) holds a work order.</summary>
    public class EnterpriseAliasUpdateManager
    {
        /// <summary>This PC's name as the web service knows it.</summary>
        public static string TruckName => Environment.MachineName;

        public Task UpdateWorkOrderAssignedTruck(WorkOrderInfo workOrder) =>
            Task.Run(() => new EnterpriseProjectApiService().UpdateWorkOrderTruck(workOrder, TruckName));
    }
}
