namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.Models
{
    /// <summary>
    /// Represents a simplified model of a section, containing basic identification and inspection information.
    /// </summary>
    /// <remarks>This type is typically used for lightweight data transfer or display purposes where only
    /// minimal section details are required. It is suitable for scenarios such as listing sections, tracking
    /// inspection history, or integrating with external systems that do not require full section metadata.</remarks>
    public class SimplySectionModel
    {
        /// <summary>
        /// Gets or sets the unique identifier for the section.
        /// </summary>
        public string? SectionId { get; set; }

        /// <summary>
        /// Gets or sets the date of the most recent inspection performed on the section, formatted as a string.
        /// </summary>
        public string? SectionPreviousInspectionDate { get; set; }
    }
}
