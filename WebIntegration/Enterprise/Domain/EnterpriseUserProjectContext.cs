/*
 * Holds one user's master projects, last chosen master project and work orders as read from a JSON
 * file, answers lookups on the work orders, and writes itself back whole as indented JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.Domain
{
    /// <summary>One user's enterprise store, read from its file; SaveChanges writes it back.</summary>
    public class EnterpriseUserProjectContext
    {
        /// <summary>
        /// Kept out of the JSON so the path is never written into the file; the repository's Load
        /// sets it only for a store that belongs to a user.
        /// </summary>
        [JsonIgnore]
        internal string FilePath { get; set; }

        public List<MasterProjectInfo> MasterProjects { get; set; } = new List<MasterProjectInfo>();

        public MasterProjectInfo LastSelectedMasterProject { get; set; }

        public List<WorkOrderInfo> WorkOrders { get; set; } = new List<WorkOrderInfo>();

        public IEnumerable<WorkOrderInfo> GetWorkOrdersByMasterProject(Guid masterProjectId) =>
            WorkOrders.Where(w => w.MasterProjectId == masterProjectId).ToList();

        /// <summary>The master project's work order whose project has the id.</summary>
        public WorkOrderInfo GetWorkOrderById(Guid masterProjectId, Guid projectId) =>
            WorkOrders.FirstOrDefault(w => w.MasterProjectId == masterProjectId && w.ProjectId == projectId);

        public void SaveChanges()
        {
            // A store loaded without a user has no path, so its changes are dropped.
            if (FilePath != null)
            {
                System.IO.File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
            }
        }
    }
}
