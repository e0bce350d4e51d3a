using System;

namespace TORLATIX.ValvaRia.WebIntegration.Enterprise.EnterpriseApi.Model
{
    /// <summary>A section of a work order's project and its last inspection, as the web service reviews it.</summary>
    public class SectionReviewDto
    {
        public string Key { get; set; }

        public DateTime? InspectionDate { get; set; }
    }

    /// <summary>A node of a work order's project and its last inspection, as the web service reviews it.</summary>
    public class NodeReviewDto
    {
        public string Key { get; set; }

        public DateTime? InspectionDate { get; set; }
    }
}
