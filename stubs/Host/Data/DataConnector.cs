// Stand-in for the host's data-access layer: a connection names a project's plain data file, and the one
// SQL statement that src sends is carried out on that file.
using System;
using System.IO;
using TORLATIX.ValvaRia.Data.EF;

namespace TORLATIX.Data
{
    public enum DatabaseType
    {
        SqlServer,
    }

    /// <summary>Where a project's data lives: its plain data file.</summary>
    public class ConnectionInfo
    {
        public ConnectionInfo(string filePath) { FilePath = filePath; }

        public string FilePath { get; }
    }

    public class DataConnector
    {
        public DataConnector(DatabaseType type, string serverOrPath, string database, string user, string password, bool integratedSecurity, bool readOnly, string options)
        {
            Connection = new ConnectionInfo(Path.Combine(serverOrPath, database));
        }

        public DataConnector(DataConnector connector, string userName, bool asUser)
        {
            Connection = connector.Connection;
        }

        public ConnectionInfo Connection { get; }

        /// <summary>Carries out the statements src sends; any other statement is refused.</summary>
        public static int ExecuteCommand(ConnectionInfo connection, string sql)
        {
            if (sql != "UPDATE PROJECT SET PRJ_WebLink = null") throw new NotSupportedException("The host stand-in does not run: " + sql);
            var data = ProjectEntities.Load(connection.FilePath);
            data.PROJECT.ForEach(p => p.PRJ_WebLink = null);
            data.SaveAndSendMessages();
            return data.PROJECT.Count;
        }
    }
}
