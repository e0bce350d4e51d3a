/*
 * Calls the account endpoints used before a session exists: sign-in with name and password,
 * company registration and password reminders. A failed call raises OperationFailed through Call
 * and gives false.
 */
using TORLATIX.ValvaRia.WebIntegration.Model;
using TORLATIX.ValvaRia.WebIntegration.WebApi;

namespace TORLATIX.ValvaRia.WebIntegration
{
    /// <summary>Sign-in with a name and password, company registration and password reminders.</summary>
    public class WebAccountService : WebApiServiceBase
    {
        public bool Login(string userName, string password, bool rememberMe)
        {
            var session = Call(() => WebApiClient.Post<WebSessionModel>("api/account/login", new { userName, password, rememberMe }));
            // Signing in succeeds only when the service returned a session and WebConnector
            // accepted it.
            return session != null && WebConnector.Instance.SignIn(session);
        }

        public bool CreateCompanyAccount(string companyName, string companyEmail, bool termsAccepted) =>
            Call(() => { WebApiClient.Post<object>("api/account/register-company", new { companyName, companyEmail, termsAccepted }); });

        public bool ForgotPassword(string userName) =>
            Call(() => { WebApiClient.Post<object>("api/account/forgot-password", new { userName }); });
    }
}
