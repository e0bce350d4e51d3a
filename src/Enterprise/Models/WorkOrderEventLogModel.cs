using System;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.Models
{
    /// <summary>
    /// Represents an event log entry for a work order, capturing details about the event.
    /// </summary>
    public class WorkOrderEventLogModel
    {
        /// <summary>
        /// Gets or sets the user who created the event log entry.
        /// </summary>
        public string? User { get; set; }

        /// <summary>
        /// Gets or sets the date the event log entry was created.
        /// </summary>
        public DateTime? Date { get; set; }
        
        /// <summary>
        /// Gets or sets the status of the event log entry.
        /// </summary>
        public string? Status { get; set; }
        
        /// <summary>
        /// Gets or sets the source of the event log entry.
        /// </summary>
        public string? Source { get; set; }
        
        /// <summary>
        /// Gets or sets the PC identifier from where the event log entry was created.
        /// </summary>
        public string? PC { get; set; }
    }
}
