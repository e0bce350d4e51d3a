using System;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>A work order's creation date and how many of its sections and nodes are done.</summary>
    public class WorkOrderDetails
    {
        public DateTime? CreationDate { get; set; }

        public int? SectionsCount { get; set; }

        public int? SectionsDoneCount { get; set; }

        public int? NodesCount { get; set; }

        public int? NodesDoneCount { get; set; }
    }
}
