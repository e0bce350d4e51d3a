using System;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>A master project of the company: the work orders are grouped under it.</summary>
    public class MasterProjectInfo
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
