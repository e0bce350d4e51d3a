using System;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A shared address of a web project, as the project links grid edits it.</summary>
    public class ProjectLink
    {
        public Guid? Id { get; set; }

        /// <summary>The project's own id on the desktop.</summary>
        public Guid ProjectId { get; set; }

        /// <summary>The last day the link opens; null for no end.</summary>
        public DateTime? EndDate { get; set; }

        /// <summary>Whether the link's page offers the project's files for download.</summary>
        public bool IsAllowedToDownload { get; set; }

        /// <summary>The custom address after "Project/", unique in the company; empty for the id address.</summary>
        public string ProjectUrl { get; set; }
    }
}
