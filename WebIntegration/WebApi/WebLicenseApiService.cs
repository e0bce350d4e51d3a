using System.Collections.Generic;
using TORLATIX.ValvaRia.WebIntegration.Model;
using Web.CommonModels.Const;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>The company's licence, as the cloud service reports it, and the licences on offer.</summary>
    public class WebLicenseApiService : WebApiServiceBase
    {
        public CompanyLicenseStatus? GetLicenseStatus() => Call(() => WebApiClient.Get<CompanyLicenseStatus?>("api/license/status"));

        public WebCompanyLicenseModel GetCompanyLicense() => Call(() => WebApiClient.Get<WebCompanyLicenseModel>("api/license/company"));

        public List<WebLicenseModel> GetLicenses() => Call(() => WebApiClient.Get<List<WebLicenseModel>>("api/license/offers"));
    }
}
