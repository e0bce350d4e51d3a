using System;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A project as the cloud service stores it.</summary>
    public class WebProjectModel
    {
        /// <summary>The web project id.</summary>
        public int Id { get; set; }

        /// <summary>The project's own id on the desktop.</summary>
        public Guid ProjectId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public string Name { get; set; }

        public string DatabaseType { get; set; }

        public DateTime? CreatedDate { get; set; }

        public DateTime? ImportDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        /// <summary>When the uploaded copy was last changed on the desktop.</summary>
        public DateTime? LastModifiedDate { get; set; }

        public long Size { get; set; }
    }

    /// <summary>One stored file of a web project.</summary>
    public class WebProjectFileModel
    {
        /// <summary>The path relative to the project's folder, with '/' separators.</summary>
        public string Path { get; set; }

        public long Size { get; set; }

        public DateTime Modified { get; set; }
    }
}
