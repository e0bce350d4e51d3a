using System;
using Newtonsoft.Json;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>A work order of a master project, with its project as the Web projects window knows it.</summary>
    public class WorkOrderInfo
    {
        public int Id { get; set; }

        public Guid ProjectId { get; set; }

        public Guid MasterProjectId { get; set; }

        public Guid? CompanyId { get; set; }

        public string Name { get; set; }

        public EnterpriseProjectStatus ProjectStatus { get; set; }

        public ProjectInfo ProjectInfo { get; set; }

        /// <summary>True when the status is one the web service keeps, so a change of it is sent there.</summary>
        [JsonIgnore]
        public bool ValidWebStatus => ProjectStatus < EnterpriseProjectStatus.Calculated;
    }
}
