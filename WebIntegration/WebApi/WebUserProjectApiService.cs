using System;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>Which of the company's projects a user is assigned to.</summary>
    public class WebUserProjectApiService : WebApiServiceBase
    {
        /// <summary>The company's projects, optionally those whose name contains projectName, each marked when the user is assigned.</summary>
        public UserProjectsInfo GetUserProjects(string userId, string projectName, int page, int pageSize) =>
            Call(() => WebApiClient.Get<UserProjectsInfo>($"api/users/{userId}/projects?projectName={Uri.EscapeDataString(projectName ?? "")}&page={page}&pageSize={pageSize}"));

        public bool AddUserToProject(string userId, string projectId) =>
            Call(() => { WebApiClient.Post<object>($"api/users/{userId}/projects/{projectId}", null); });

        public bool DeleteUserFromProject(string userId, string projectId) =>
            Call(() => { WebApiClient.Delete<object>($"api/users/{userId}/projects/{projectId}"); });
    }
}
