namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>Signs in with a token from the service's sign-in page, and signs out.</summary>
    public class WebAccountApiService : WebApiServiceBase
    {
        public bool Login(string token)
        {
            var session = Call(() => WebApiClient.Post<Model.WebSessionModel>("api/account/token", new { token }));
            return session != null && WebConnector.Instance.SignIn(session);
        }

        /// <summary>Ends the session on the service and, once it confirms, here; false when it did not confirm.</summary>
        public bool LogOut()
        {
            var done = Call(() => { WebApiClient.Post<object>("api/account/logout", null); });
            if (done) WebConnector.Instance.SignOut();
            return done;
        }
    }
}
