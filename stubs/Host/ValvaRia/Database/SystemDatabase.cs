// Stand-in for the host's system database: the list of the host's projects (PROJDIR rows) in the plain file
// projects.xml under the host's data folder; each project is a real folder holding its data file.
// Beyond what src calls, it offers plain calls for the web managers:
//   Add(pk, key, folder, dbType)      registers a project folder (e.g. after a download) and saves at once;
//                                     it creates the folder and its project.xml (one PROJECT row) if missing;
//   Delete(dir) then Commit(...)      removes a project from the list (Commit saves it; CurrentState.Executed).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORLATIX.Core.LOGIC;
using TORLATIX.Data;
using TORLATIX.ValvaRia.Data.EF;

namespace TORLATIX.ValvaRia.Database
{
    public partial class HostApplication
    {
        public HostEnvironment Environment { get; } = new HostEnvironment();
    }

    public class HostEnvironment
    {
        public SystemDatabase SystemDatabase { get; } = new SystemDatabase();
    }

    public class SystemDatabase
    {
        private static readonly object Sync = new object();
        private List<PROJDIR> rows;
        private string loadedFrom;

        public string FilePath => Path.Combine(V9DataStructure.RootFolder, "projects.xml");

        public SystemEntities Entity => new SystemEntities(Snapshot());

        public CommitState CurrentState { get; } = new CommitState();

        /// <summary>The rows, read again whenever the host's data folder has changed.</summary>
        private List<PROJDIR> Rows
        {
            get
            {
                lock (Sync)
                {
                    if (loadedFrom != FilePath)
                    {
                        rows = XmlFile.Load<List<PROJDIR>>(FilePath, Sync) ?? new List<PROJDIR>();
                        loadedFrom = FilePath;
                    }
                    return rows;
                }
            }
        }

        public ProjectDir FindProjectDirByPK(Guid pk) => new ProjectDir(Snapshot().FirstOrDefault(r => r.PDIR_PK == pk));

        private List<PROJDIR> Snapshot()
        {
            lock (Sync) return Rows.ToList();
        }

        public ProjectDir Add(Guid pk, string key, string folder, string databaseType)
        {
            var row = new PROJDIR
            {
                PDIR_PK = pk,
                PDIR_Key = key,
                PDIR_DatabaseType = databaseType,
                PDIR_LastUsed = DateTime.Now,
                PDIR_ServerOrPath = folder,
                PDIR_Database = ProjectEntities.FileName,
            };
            var dataFile = Path.Combine(folder, ProjectEntities.FileName);
            if (!File.Exists(dataFile))
            {
                var data = new ProjectEntities { FilePath = dataFile };
                data.PROJECT.Add(new PROJECT { PRJ_PK = pk, PRJ_Name = key });
                data.SaveAndSendMessages();
            }
            lock (Sync)
            {
                Rows.RemoveAll(r => r.PDIR_PK == pk);
                Rows.Add(row);
            }
            Commit(true, false);
            return new ProjectDir(row);
        }

        public void Delete(ProjectDir dir)
        {
            lock (Sync) Rows.Remove(dir.Data);
        }

        public void Commit(bool withTransaction, bool showErrors)
        {
            try
            {
                XmlFile.Save(FilePath, Snapshot(), Sync);
                CurrentState.Executed = true;
            }
            catch (IOException)
            {
                CurrentState.Executed = false;
            }
        }
    }

    public class SystemEntities
    {
        public SystemEntities(List<PROJDIR> rows) { PROJDIR = rows.AsQueryable(); }

        public IQueryable<PROJDIR> PROJDIR { get; }
    }

    public class CommitState
    {
        public bool Executed { get; set; }
    }

    /// <summary>A project of the host, as found in the system database.</summary>
    public class ProjectDir
    {
        public ProjectDir(PROJDIR data) { Data = data; }

        public PROJDIR Data { get; }

        public bool Found => Data != null;

        public bool IsValid() => Found;

        public ConnectionInfo GetConnection() => new ConnectionInfo(Path.Combine(Data.PDIR_ServerOrPath, Data.PDIR_Database));
    }
}
