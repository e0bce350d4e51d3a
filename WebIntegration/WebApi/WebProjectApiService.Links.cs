using System;
using System.Collections.Generic;
using System.ComponentModel;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>A web project's shared links and its history. The service takes the company from the sign-in.</summary>
    public partial class WebProjectApiService
    {
        /// <summary>The project's links, or null.</summary>
        public BindingList<ProjectLink> GetProjectLinks(int companyId, Guid projectId, int webProjectId) =>
            List(Call(() => WebApiClient.Get<List<ProjectLink>>($"api/projects/{webProjectId}/links")));

        /// <summary>A new link with the service's defaults, or null.</summary>
        public ProjectLink AddProjectLink(int companyId, Guid projectId, int webProjectId) =>
            Call(() => WebApiClient.Post<ProjectLink>($"api/projects/{webProjectId}/links", null));

        public ProjectLink UpdateProjectLink(int companyId, ProjectLink link) =>
            Call(() => WebApiClient.Put<ProjectLink>("api/links/" + link.Id, link));

        public bool DeleteProjectLink(int companyId, Guid projectId, Guid linkId) =>
            Call(() => WebApiClient.Delete<bool>("api/links/" + linkId));

        /// <summary>False when another link of the company has the link's custom address.</summary>
        public bool IsProjectLinkUnique(ProjectLink link) =>
            Call(() => WebApiClient.Get<bool>($"api/links/unique?url={Uri.EscapeDataString(link.ProjectUrl ?? "")}&id={link.Id}"));

        /// <summary>Has the service mail the link to the address.</summary>
        public bool SendProjectLink(ProjectLink link, string email, int webProjectId) =>
            Call(() => WebApiClient.Post<bool>($"api/links/{link.Id}/send", new { email }));

        /// <summary>The project's events, newest first, or null.</summary>
        public BindingList<ProjectLog> GetProjectHistory(Guid projectId, int webProjectId) =>
            List(Call(() => WebApiClient.Get<List<ProjectLog>>($"api/projects/{webProjectId}/history")));

        private static BindingList<T> List<T>(List<T> items) => items == null ? null : new BindingList<T>(items);
    }
}
