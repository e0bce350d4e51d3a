using TORLATIX.ValvaRia.Database;

namespace TORLATIX.ValvaRia.WebIntegration
{
    /// <summary>
    /// The connection to the company's cloud service: its addresses, from the host's settings, and
    /// the signed-in user.
    /// </summary>
    public partial class WebConnector
    {
        public static WebConnector Instance { get; } = new WebConnector();

        /// <summary>The signed-in user's token, or null.</summary>
        public string Token { get; internal set; }

        /// <summary>The cloud service's base address (setting "WebBaseUrl").</summary>
        public string WebBaseUrl => TORLATIXCommon.Application.Configuration.GetFirstSetting("WebBaseUrl", null);
    }
}
