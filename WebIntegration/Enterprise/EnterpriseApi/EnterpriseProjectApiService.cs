using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.WebApi;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi
{
    /// <summary>The web service's enterprise part: master projects, work orders, their statuses, assignees and reviews.</summary>
    public partial class EnterpriseProjectApiService : WebApiServiceBase
    {
        /// <summary>True when this PC may download the order, false when another PC holds it, null when the check failed.</summary>
        public bool? CanBeDownloaded(int workOrderId) =>
            Call(() => (bool?)WebApiClient.Get<AllowedAnswer>($"api/enterprise/workorders/{workOrderId}/candownload?pc={Uri.EscapeDataString(EnterpriseAliasUpdateManager.TruckName)}").Allowed);

        public bool UpdateWorkOrderStatus(WorkOrderInfo workOrder) =>
            Put(workOrder, "status", new { status = workOrder.ProjectStatus.ToString() });

        public bool UpdateWorkOrderAssignedUser(WorkOrderInfo workOrder, Guid userId) =>
            Put(workOrder, "assigneduser", new { userId });

        public bool UpdateWorkOrderUploadType(WorkOrderInfo workOrder, UploadType uploadType) =>
            Put(workOrder, "uploadtype", new { uploadType = uploadType.ToString() });

        /// <summary>Names the PC that now holds the order.</summary>
        public bool UpdateWorkOrderTruck(WorkOrderInfo workOrder, string truckName) =>
            Put(workOrder, "truck", new { truckName });

        public Task<WorkOrderDetails> GetWorkOrderDetailsAsync(int workOrderId) =>
            Task.Run(() => Call(() => WebApiClient.Get<WorkOrderDetails>($"api/enterprise/workorders/{workOrderId}/details")));

        public Task<IEnumerable<WorkOrderHistoryItem>> GetWorkOrderHistoryAsync(int workOrderId) =>
            Task.Run(() => Call(() => (IEnumerable<WorkOrderHistoryItem>)WebApiClient.Get<List<WorkOrderHistoryItem>>($"api/enterprise/workorders/{workOrderId}/history")));

        public Task<List<SectionReviewDto>> GetSectionsReviewAsync(Guid projectId, Guid companyId) =>
            Task.Run(() => Call(() => WebApiClient.Get<List<SectionReviewDto>>($"api/enterprise/projects/{projectId}/sections?companyId={companyId}")));

        public Task<List<NodeReviewDto>> GetNodesReviewAsync(Guid projectId, Guid companyId) =>
            Task.Run(() => Call(() => WebApiClient.Get<List<NodeReviewDto>>($"api/enterprise/projects/{projectId}/nodes?companyId={companyId}")));

        /// <summary>The company's master projects, or null.</summary>
        internal List<MasterProjectInfo> GetMasterProjects() =>
            Call(() => WebApiClient.Get<List<MasterProjectInfo>>("api/enterprise/masterprojects"));

        /// <summary>The company's work orders as the web service has them, with their web project's id; or null.</summary>
        internal List<WorkOrderRecord> GetWorkOrders() =>
            Call(() => WebApiClient.Get<List<WorkOrderRecord>>("api/enterprise/workorders"));

        /// <summary>The signed-in user's enterprise id, or null.</summary>
        internal string GetUserId() =>
            Call(() => WebApiClient.Get<UserAnswer>("api/enterprise/me")?.UserId.ToString());

        private bool Put(WorkOrderInfo workOrder, string what, object body) =>
            Call(() => { WebApiClient.Put<object>($"api/enterprise/workorders/{workOrder.Id}/{what}", body); });

        internal class WorkOrderRecord : WorkOrderInfo
        {
            public int? WebProjectId { get; set; }
        }

        private class AllowedAnswer
        {
            public bool Allowed { get; set; }
        }

        private class UserAnswer
        {
            public Guid UserId { get; set; }
        }
    }
}
