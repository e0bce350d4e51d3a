using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebPublish
{
    /// <summary>
    /// A Miraculix project to upload: one exported .xml file. Its name is the root element's "Name"
    /// attribute or child element, else the file's name.
    /// </summary>
    public class UploadProjectInfoMiraculix
    {
        public UploadProjectInfoMiraculix(string projectImportFilePath)
        {
            FilePath = projectImportFilePath;
            var root = XDocument.Load(projectImportFilePath).Root;
            var name = (string)root.Attribute("Name") ?? (string)root.Element("Name");
            ProjectName = string.IsNullOrWhiteSpace(name) ? Path.GetFileNameWithoutExtension(projectImportFilePath) : name.Trim();
        }

        public string FilePath { get; }

        public string ProjectName { get; }

        /// <summary>The grid's row for this upload.</summary>
        public ProjectInfo ProjectInfo { get; set; }
    }

    /// <summary>Gives a Miraculix project the same id for the same name, so a new upload replaces the old one.</summary>
    public class MiraculixProjectGuidCreator
    {
        public Guid Create(string projectName)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes("Miraculix/" + projectName)));
            }
        }
    }
}
