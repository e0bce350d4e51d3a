using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.WebPublish;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish
{
    /// <summary>Sends the data of submitted work orders and their media to the web service.</summary>
    public partial class EnterpriseUploadManager
    {
        public static EnterpriseUploadManager Instance { get; } = new EnterpriseUploadManager();

        /// <summary>Queues the submitted order's project for upload, so the web service gets the inspection data.</summary>
        public void AddWorkOrderToSubmitData(WorkOrderInfo workOrder)
        {
            UploadManager.Instance.AddProjectToUpload(workOrder.ProjectInfo);
        }
    }
}
