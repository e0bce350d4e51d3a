using System;

namespace TORLATIX.ValvaRia.WebIntegration.Model
{
    /// <summary>One entry of a web project's folder listing: a folder, a file, or the way up.</summary>
    public class ProjectFileModel
    {
        /// <summary>The path in the project, with '|' before each folder or file name; "" for the top.</summary>
        public string RelativePath { get; set; }

        public string Name { get; set; }

        /// <summary>"Folder", "File" or "Parent folder".</summary>
        public string ItemType { get; set; }

        public DateTime? ModificationDate { get; set; }

        public long Size { get; set; }

        public string SizeToDisplay => ItemType == "File" ? ProjectInfo.FormatSize(Size) : "";

        /// <summary>The key of a file in the service's storage, for its download address.</summary>
        public string FileKey { get; set; }
    }
}
