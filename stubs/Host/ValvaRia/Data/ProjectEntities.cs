// Stand-in for the host's database entities: the system database's PROJDIR rows, and a project's own rows
// (PROJECT, SECTION, NODE with inspections) kept in the plain file project.xml in the project's folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TORLATIX.Data;
using TORLATIX.ValvaRia.Data.Interfaces;

namespace TORLATIX.ValvaRia.Data.Interfaces
{
    public interface IObjectInspection
    {
        DateTime? INS_Deleted { get; }
        DateTime INS_StartDate { get; }
        DateTime INS_StartTime { get; }
    }
}

namespace TORLATIX.ValvaRia.Data.EF
{
    /// <summary>A row of the system database: one project of the host.</summary>
    public class PROJDIR
    {
        public Guid PDIR_PK { get; set; }
        public string PDIR_Key { get; set; }
        public string PDIR_DatabaseType { get; set; }
        public DateTime? PDIR_LastUsed { get; set; }
        /// <summary>The project's folder.</summary>
        public string PDIR_ServerOrPath { get; set; }
        /// <summary>The project's data file in that folder.</summary>
        public string PDIR_Database { get; set; }
        public string V_PDIR_DataSource => PDIR_ServerOrPath;
    }

    public class PROJECT
    {
        public Guid PRJ_PK { get; set; }
        public string PRJ_Name { get; set; }
        public DateTime? PRJ_Deleted { get; set; }
        public string PRJ_WebLink { get; set; }
    }

    public class INSPECTION : IObjectInspection
    {
        public DateTime? INS_Deleted { get; set; }
        public DateTime INS_StartDate { get; set; }
        public DateTime INS_StartTime { get; set; }
    }

    public class SECTION
    {
        public string OBJ_Key { get; set; }
        public DateTime? OBJ_Deleted { get; set; }
        public List<INSPECTION> Inspections { get; set; } = new List<INSPECTION>();
    }

    public class NODE
    {
        public string OBJ_Key { get; set; }
        public DateTime? OBJ_Deleted { get; set; }
        public List<INSPECTION> Inspections { get; set; } = new List<INSPECTION>();
    }

    /// <summary>A project's rows, read from and written back to its data file.</summary>
    public class ProjectEntities
    {
        public const string FileName = "project.xml";
        private static readonly object Sync = new object();

        public List<PROJECT> PROJECT { get; set; } = new List<PROJECT>();
        public List<SECTION> SECTION { get; set; } = new List<SECTION>();
        public List<NODE> NODE { get; set; } = new List<NODE>();

        [XmlIgnore]
        public string FilePath { get; set; }

        public static ProjectEntities Load(string filePath)
        {
            var data = XmlFile.Load<ProjectEntities>(filePath, Sync) ?? throw new FileNotFoundException("No project data file", filePath);
            data.FilePath = filePath;
            return data;
        }

        public void SaveAndSendMessages() => XmlFile.Save(FilePath, this, Sync);
    }

    /// <summary>A project's database, opened through a connector.</summary>
    public class UserDatabase : IDisposable
    {
        private readonly ConnectionInfo connection;

        public UserDatabase(DataConnector connector, bool readOnly) : this(connector.Connection) { }

        public UserDatabase(ConnectionInfo connection) { this.connection = connection; }

        public void ExecuteAction(Action<ProjectEntities> action) => action(ProjectEntities.Load(connection.FilePath));

        public void Dispose() { }
    }

    /// <summary>Reads and writes the stand-in's plain XML files.</summary>
    internal static class XmlFile
    {
        public static T Load<T>(string path, object sync) where T : class
        {
            lock (sync)
            {
                if (!File.Exists(path)) return null;
                using (var stream = File.OpenRead(path)) return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save<T>(string path, T value, object sync)
        {
            lock (sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (var stream = File.Create(path)) new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
