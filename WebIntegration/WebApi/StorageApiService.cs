using System.IO;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>Files the company keeps on the cloud service's storage: its logo.</summary>
    public class StorageApiService : WebApiServiceBase
    {
        public bool UploadCompanyLogo(string filePath) =>
            Call(() => { WebApiClient.PostBytes<object>("api/storage/company-logo?fileName=" + System.Uri.EscapeDataString(Path.GetFileName(filePath)), File.ReadAllBytes(filePath)); });

        /// <summary>The address the company's logo is served from, or null when there is none.</summary>
        public string GetCompanyLogoUrl() => Call(() => WebApiClient.Get<string>("api/storage/company-logo/url"));
    }
}
