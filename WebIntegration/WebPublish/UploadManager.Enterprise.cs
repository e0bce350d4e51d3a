using System.Collections.Generic;
using TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterprisePublish;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebPublish
{
    public partial class UploadManager
    {
        /// <summary>
        /// Puts the work orders' rows of Upload media, loaded anew, in the place of their queued or running media
        /// uploads, so that they show the rest of that work (not that of a project upload of the same project).
        /// </summary>
        public new void UpdateProjectStatus(IEnumerable<ProjectInfo> projects) =>
            EnterpriseUploadManager.Instance.UpdateProjectStatus(projects);
    }
}
