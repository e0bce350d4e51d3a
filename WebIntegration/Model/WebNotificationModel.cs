namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A message from the cloud service for the signed-in user.</summary>
    public class WebNotificationModel
    {
        /// <summary>The caption of the popup that shows a notification.</summary>
        public static string Title => "Notification";

        public string Content { get; set; }
    }
}
