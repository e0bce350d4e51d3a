using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>The signed-in user's settings.</summary>
    public class WebUserSettingApiService : WebApiServiceBase
    {
        public WebUserSettingModel Load() => Call(() => WebApiClient.Get<WebUserSettingModel>("api/user/settings"));

        /// <summary>Stores the settings; gives them as the service keeps them, or null.</summary>
        public WebUserSettingModel Save(WebUserSettingModel model) =>
            Call(() => WebApiClient.Put<WebUserSettingModel>("api/user/settings", model));
    }
}
