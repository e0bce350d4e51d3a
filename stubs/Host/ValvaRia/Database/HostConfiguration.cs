// Stand-in for the host's settings: plain "key=value" lines in settings.txt under the host's data folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORLATIX.Core.LOGIC;

namespace TORLATIX.ValvaRia.Database
{
    public class HostConfiguration
    {
        private static readonly object Sync = new object();

        public string FilePath => Path.Combine(V9DataStructure.RootFolder, "settings.txt");

        public string GetFirstSetting(string key, string defaultValue)
        {
            return Read().TryGetValue(key, out var value) ? value : defaultValue;
        }

        public bool GetFirstSettingBool(string key, bool defaultValue)
        {
            return bool.TryParse(GetFirstSetting(key, null), out var value) ? value : defaultValue;
        }

        public void SetSetting(string key, ConfigControl scope, bool value) => SetSetting(key, scope, value.ToString());

        public void SetSetting(string key, ConfigControl scope, string value)
        {
            lock (Sync)
            {
                var settings = Read();
                settings[key] = value;
                Directory.CreateDirectory(V9DataStructure.RootFolder);
                File.WriteAllLines(FilePath, settings.Select(s => s.Key + "=" + s.Value));
            }
        }

        private Dictionary<string, string> Read()
        {
            lock (Sync)
            {
                var settings = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                {
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        int i = line.IndexOf('=');
                        if (i > 0) settings[line.Substring(0, i)] = line.Substring(i + 1);
                    }
                }
                return settings;
            }
        }
    }
}
