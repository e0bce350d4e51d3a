using System;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;
using TORLATIX.ValvaRia.WebIntegration.WebApi;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi
{
    /// <summary>The web service's creation of work orders and their media uploads.</summary>
    public partial class EnterpriseProjectApiService
    {
        /// <summary>The name when no work order of the company has it, else a free name like it; null when the check failed.</summary>
        public string GetUniqueWorkOrderName(string name) =>
            Call(() => WebApiClient.Get<NameAnswer>($"api/enterprise/workorders/uniquename?name={Uri.EscapeDataString(name)}")?.Name);

        /// <summary>Starts the creation of a work order of the master project with the assets; its id, or null.</summary>
        internal int? CreateWorkOrder(Guid masterProjectId, string name, CreateFeatureWrapper features) =>
            Call(() => WebApiClient.Post<IdAnswer>("api/enterprise/workorders", new { masterProjectId, name, sections = features.Sections, nodes = features.Nodes })?.Id);

        /// <summary>How far the creation of the work order has come, or null.</summary>
        internal CreateWorkOrderInfo GetWorkOrderCreationStatus(int workOrderId) =>
            Call(() => WebApiClient.Get<CreateWorkOrderInfo>($"api/enterprise/workorders/{workOrderId}/creation"));

        /// <summary>The address to send the work order's media files to, or null.</summary>
        internal string StartMediaUpload(int workOrderId) =>
            Call(() => WebApiClient.Post<UrlAnswer>($"api/enterprise/workorders/{workOrderId}/media", new { })?.Url);

        internal bool UploadMediaFile(string url, string path, byte[] content) =>
            Call(() => { WebApiClient.PostBytes<object>($"{url}?path={Uri.EscapeDataString(path)}", content); });

        private class NameAnswer
        {
            public string Name { get; set; }
        }

        private class IdAnswer
        {
            public int Id { get; set; }
        }

        private class UrlAnswer
        {
            public string Url { get; set; }
        }
    }
}
