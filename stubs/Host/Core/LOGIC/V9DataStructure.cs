// Stand-in for the host's data-folder layout: the host (the example, or a test) sets RootFolder.
using System.IO;

namespace TORLATIX.Core.LOGIC
{
    /// <summary>Where a setting is stored.</summary>
    public enum ConfigControl
    {
        User,
    }

    public static class V9DataStructure
    {
        public static string RootFolder { get; set; } = Path.Combine(Path.GetTempPath(), "ValvaRiaHost");
    }
}
