using System;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise
{
    /// <summary>The enterprise side of the web sign-in: the signed-in user's enterprise id and the sign-in events.</summary>
    public class EnterpriseWebConnector
    {
        public static EnterpriseWebConnector Instance { get; } = new EnterpriseWebConnector();

        private string userId;

        public event EventHandler LoggedIn;

        public event EventHandler LoggedOut;

        private EnterpriseWebConnector()
        {
            WebConnector.Instance.LoggedIn += (s, e) =>
            {
                userId = null;
                LoggedIn?.Invoke(this, e);
            };
            WebConnector.Instance.LoggedOut += (s, e) =>
            {
                userId = null;
                LoggedOut?.Invoke(this, e);
            };
        }

        /// <summary>The signed-in user's enterprise id (a GUID), asked of the web service once per sign-in; null when signed out.</summary>
        public string UserId => WebConnector.Instance.IsLogged ? userId ??= new EnterpriseProjectApiService().GetUserId() : null;

        public bool IsLogged => UserId != null;
    }
}
