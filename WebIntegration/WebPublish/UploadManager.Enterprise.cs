using System.Collections.Generic;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebPublish
{
    public partial class UploadManager
    {
        /// <summary>
        /// Puts the given projects, loaded anew, in the place of queued or running uploads with the same id, the
        /// work orders' media uploads included, so that they show the rest of the work.
        /// </summary>
        public new void UpdateProjectStatus(IEnumerable<ProjectInfo> projects)
        {
            base.UpdateProjectStatus(projects);
            EnterpriseUploadManager.Instance.UpdateProjectStatus(projects);
        }
    }
}
