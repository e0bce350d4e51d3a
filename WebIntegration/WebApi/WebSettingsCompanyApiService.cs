using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>The company's profile.</summary>
    public class WebSettingsCompanyApiService : WebApiServiceBase
    {
        public WebSettingsCompanyModel Load() => Call(() => WebApiClient.Get<WebSettingsCompanyModel>("api/company/settings"));

        /// <summary>Stores the profile; gives the profile as the service keeps it, or null.</summary>
        public WebSettingsCompanyModel Save(WebSettingsCompanyModel model) =>
            Call(() => WebApiClient.Put<WebSettingsCompanyModel>("api/company/settings", model));
    }
}
