using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>The company's users: the list, invitations, deletion, and the signed-in user's profile.</summary>
    public class WebUserApiService : WebApiServiceBase
    {
        public UsersInfo GetUsers(int page, int pageSize) =>
            Call(() => WebApiClient.Get<UsersInfo>($"api/users?page={page}&pageSize={pageSize}"));

        public bool DeleteUser(string userId) => Call(() => { WebApiClient.Delete<object>("api/users/" + userId); });

        /// <summary>Asks the service to invite a user; the user is listed unregistered until the registration is completed.</summary>
        public bool InviteUser(string firstName, string lastName, string roleCode, string email, int autoUnassignAfterDays, bool twoFactorAuthRequired) =>
            Call(() => { WebApiClient.Post<object>("api/users/invite", new { firstName, lastName, roleCode, email, autoUnassignAfterDays, twoFactorAuthRequired }); });

        public UserProfileModel GetCurrentUser() => Call(() => WebApiClient.Get<UserProfileModel>("api/users/me"));
    }
}
