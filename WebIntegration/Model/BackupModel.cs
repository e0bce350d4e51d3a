using System;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>A backup of the host's configuration files kept on the cloud service.</summary>
    public class BackupModel
    {
        /// <summary>The backup's id on the service.</summary>
        public string Key { get; set; }

        public string FileName { get; set; }

        /// <summary>Where the service stores the backup.</summary>
        public string Path { get; set; }

        public DateTime LastModified { get; set; }

        public long Size { get; set; }
    }
}
