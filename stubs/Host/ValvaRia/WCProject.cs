// Stand-in for the host's main program state: its main window, the project open in it, and its UI settings.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORLATIX.Core.LOGIC;
using TORLATIX.ValvaRia.Data.EF;
using TORLATIX.ValvaRia.Database;

namespace TORLATIX.ValvaRia
{
    public static class WCProject
    {
        /// <summary>The host's main window; the example sets it.</summary>
        public static IWin32Window MainForm { get; set; }

        /// <summary>The project open in the host, or null; the host (the example, a test) sets it.</summary>
        public static OpenedProject CurrentProject { get; set; }
    }

    /// <summary>A project opened in the host: its PROJECT row and its database.</summary>
    public class OpenedProject
    {
        public OpenedProject(ProjectDir dir)
        {
            UserDatabase = new UserDatabase(dir.GetConnection());
            UserDatabase.ExecuteAction(ctx => ThisProject = ctx.PROJECT.FirstOrDefault(p => p.PRJ_Deleted == null));
        }

        public PROJECT ThisProject { get; private set; }

        public UserDatabase UserDatabase { get; }
    }

    public class UISettings
    {
        public static UISettings Current { get; } = new UISettings();

        /// <summary>The folder that holds the host's project folders (a setting; by default "Projects" in the data folder).</summary>
        public string Presets_ProjectsRoot
        {
            get => TORLATIXCommon.Application.Configuration.GetFirstSetting(nameof(Presets_ProjectsRoot), Path.Combine(V9DataStructure.RootFolder, "Projects"));
            set => TORLATIXCommon.Application.Configuration.SetSetting(nameof(Presets_ProjectsRoot), ConfigControl.User, value);
        }
    }
}
