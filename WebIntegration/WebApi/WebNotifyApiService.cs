using System.Collections.Generic;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>The signed-in user's web notifications and the low-space warning.</summary>
    public class WebNotifyApiService : WebApiServiceBase
    {
        /// <summary>The notifications not yet shown; the service then counts them as shown.</summary>
        public List<WebNotificationModel> GetNotifications() => Call(() => WebApiClient.Get<List<WebNotificationModel>>("api/notifications"));

        /// <summary>Whether the user wants the low-space warning.</summary>
        public bool IsNotifiedAboutLowSpace() => Call(() => WebApiClient.Get<bool>("api/notifications/low-space"));

        public bool LowSpaceRemainingDisplayed() => Call(() => { WebApiClient.Post<object>("api/notifications/low-space-displayed", null); });
    }
}
