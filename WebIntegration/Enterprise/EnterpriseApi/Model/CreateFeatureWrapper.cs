using System.Collections.Generic;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>The assets a new work order is made of: the ids of the chosen sections and nodes.</summary>
    public class CreateFeatureWrapper
    {
        public List<string> Sections { get; set; }

        public List<string> Nodes { get; set; }
    }
}
