using System.Collections.Generic;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A page of the company's projects, each marked when a given user is assigned to it.</summary>
    public class UserProjectsInfo
    {
        public List<UserProjectInfo> Projects { get; set; } = new List<UserProjectInfo>();
    }

    public class UserProjectInfo
    {
        public int ProjectId { get; set; }

        public int UserId { get; set; }

        public string ProjectName { get; set; }

        public bool IsAssigned { get; set; }
    }
}
