using System;
using System.IO;
using CloudServer;
using TORLATIX.Core.LOGIC;
using TORLATIX.ValvaRia.Database;

namespace Tests
{
    /// <summary>
    /// A cloud service stand-in on a free loopback port and a fresh host data folder, with the host's
    /// settings pointing at the server. One per test class (IClassFixture).
    /// </summary>
    public class CloudFixture : IDisposable
    {
        public Server Server { get; }

        public string Root { get; }

        public CloudFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "vr-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            V9DataStructure.RootFolder = Path.Combine(Root, "host");
            Server = Server.StartOnFreePort(Path.Combine(Root, "cloud"));
            foreach (var key in new[] { "WebBaseUrl", "ValvaRiaWebUrl", "ValvaRiaWebPath" })
            {
                TORLATIXCommon.Application.Configuration.SetSetting(key, ConfigControl.User, Server.Url);
            }
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
