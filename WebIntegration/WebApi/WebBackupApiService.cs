using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TORLATIX.Core.LOGIC;
using TORLATIX.ValvaRia.WebIntegration.Model;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>
    /// Backups of the host's configuration: the files directly in the host's data folder (its
    /// sub-folders, such as the projects, are left out). A restore writes the files back.
    /// </summary>
    public class WebBackupApiService : WebApiServiceBase
    {
        /// <summary>
        /// Uploads a new backup. With waitForCompletion the upload runs on the calling thread and the
        /// task is complete on return; else it runs in the background. A failure faults the task.
        /// </summary>
        public Task BackupToWeb(bool waitForCompletion)
        {
            var task = new Task(() => WebApiClient.Post<BackupModel>("api/backups", ReadConfigurationFiles()));
            if (waitForCompletion) task.RunSynchronously();
            else task.Start();
            return task;
        }

        /// <summary>The user's backups, newest first, or null.</summary>
        public List<BackupModel> GetBackup() => Call(() => WebApiClient.Get<List<BackupModel>>("api/backups"));

        /// <summary>Writes the backup's files back into the host's data folder.</summary>
        public bool RestoreBackup(BackupModel backup)
        {
            var files = Call(() => WebApiClient.Get<Dictionary<string, byte[]>>("api/backups/" + backup.Key));
            if (files == null) return false;
            Directory.CreateDirectory(V9DataStructure.RootFolder);
            foreach (var file in files)
            {
                File.WriteAllBytes(Path.Combine(V9DataStructure.RootFolder, Path.GetFileName(file.Key)), file.Value);
            }
            return true;
        }

        private static Dictionary<string, byte[]> ReadConfigurationFiles() =>
            !Directory.Exists(V9DataStructure.RootFolder) ? new Dictionary<string, byte[]>() :
            Directory.GetFiles(V9DataStructure.RootFolder).ToDictionary(Path.GetFileName, File.ReadAllBytes);
    }
}
