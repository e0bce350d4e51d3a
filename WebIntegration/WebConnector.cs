using System;
using System.Collections.Generic;
using System.Linq;
using TORLATIX.ValvaRia.Database;
using TORLATIX.ValvaRia.WebIntegration.Extensions;
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.WebApi;
using Web.CommonModels.Const;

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

        public bool IsLogged => Token != null;

        public event EventHandler LoggedIn;

        public event EventHandler LoggedOut;

        /// <summary>The login (e-mail) of the last user who signed in.</summary>
        public string LastUsedLogin { get; private set; }

        public int UserCompanyId { get; private set; }

        public bool IsMasterCompany { get; private set; }

        public bool IsSubAccountFeature { get; private set; }

        public IReadOnlyList<string> Roles { get; private set; } = new string[0];

        /// <summary>The company's licence status, read at sign-in; null when signed out.</summary>
        public CompanyLicenseStatus? LicenseStatus { get; private set; }

        /// <summary>The cloud service's base address (setting "WebBaseUrl").</summary>
        public string WebBaseUrl => Setting("WebBaseUrl");

        /// <summary>The web site's address (setting "ValvaRiaWebUrl").</summary>
        public string ValvaRiaWebUrl => Setting("ValvaRiaWebUrl");

        public WebConnectorConfig _connectorConfig => new WebConnectorConfig { ValvaRiaWebPath = Setting("ValvaRiaWebPath") };

        public bool IsInRole(params string[] roles) => Roles.ContainsAny(roles);

        public bool IsLicenseValid() => LicenseStatus == CompanyLicenseStatus.Actual;

        /// <summary>End users may only look; every other role manages projects.</summary>
        public bool IsAllowedToUpload() => Roles.Any(r => !r.StartsWith("END_USER"));

        /// <summary>Ends the session on the service and here; false when the service did not confirm it.</summary>
        public bool LogOut() => new WebAccountApiService().LogOut();

        public IEnumerable<WebNotificationModel> GetWebNotifications() =>
            new WebNotifyApiService().GetNotifications() ?? new List<WebNotificationModel>();

        /// <summary>Keeps the session, reads the company's licence status and raises LoggedIn.</summary>
        internal bool SignIn(WebSessionModel session)
        {
            Token = session.Token;
            LastUsedLogin = session.Login;
            UserCompanyId = session.CompanyId;
            IsMasterCompany = session.IsMasterCompany;
            IsSubAccountFeature = session.IsSubAccountFeature;
            Roles = session.Roles ?? new List<string>();
            LicenseStatus = new WebLicenseApiService().GetLicenseStatus();
            LoggedIn?.Invoke(this, EventArgs.Empty);
            return true;
        }

        internal void SignOut()
        {
            Token = null;
            Roles = new string[0];
            LicenseStatus = null;
            LoggedOut?.Invoke(this, EventArgs.Empty);
        }

        private static string Setting(string key) => TORLATIXCommon.Application.Configuration.GetFirstSetting(key, null);
    }

    /// <summary>The web addresses from the host's settings.</summary>
    public class WebConnectorConfig
    {
        public string ValvaRiaWebPath { get; set; }
    }
}
