namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.Models
{
    /// <summary>
    /// Represents a simplified node entity used for tracking node information within enterprise workflows.
    /// </summary>
    /// <remarks>This class provides basic properties for identifying a node and tracking its inspection history.
    /// It is typically used for data transfer or display purposes where only minimal node details are required, rather
    /// than full entity modeling. Properties may be left null if information is unavailable. This model is
    /// suitable for scenarios such as reporting, synchronization, or user interface binding where a lightweight
    /// representation of a node is sufficient.</remarks>
    public class SimplyNodeModel
    {
        /// <summary>
        /// Gets or sets the unique identifier for the node.
        /// </summary>
        public string? NodeId { get; set; }

        /// <summary>
        /// Gets or sets the date of the node's previous inspection.
        /// </summary>
        public string? NodePreviousInspectionDate { get; set; }
    }
}
