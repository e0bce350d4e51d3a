using System;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>An entry of a work order's event log.</summary>
    public class WorkOrderHistoryItem
    {
        public string UserName { get; set; }

        public DateTime? Date { get; set; }

        public EnterpriseProjectStatus? Status { get; set; }

        /// <summary>Where the change was made: "Web" or "VX".</summary>
        public string Source { get; set; }

        public string TruckName { get; set; }
    }
}
