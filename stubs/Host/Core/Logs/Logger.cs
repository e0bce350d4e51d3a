// Stand-in for the host's logging: writes lines to the console.
using System;

namespace TORLATIX.Core.Logs
{
    /// <summary>The components that name a log; each spelling the callers use is kept.</summary>
    public enum VXComponent
    {
        WebIntegration,
        WebProject,
        vxComWebIntegration,
        VX_WEBINTEGRATION,
        Services,
    }

    public interface ILogger
    {
        void Debug(string format, params object[] args);
        void Info(string message);
        void Warning(string message);
        void Error(string message, Exception ex);
        void Exception(Exception ex, string message);
    }

    public static class Logger
    {
        public static ILogger Get<T>(VXComponent component) => new TextLogger(typeof(T).Name);

        private class TextLogger : ILogger
        {
            private static readonly object Sync = new object();
            private readonly string name;

            public TextLogger(string name) { this.name = name; }

            public void Debug(string format, params object[] args) => Write("DEBUG", args == null || args.Length == 0 ? format : string.Format(format, args));
            public void Info(string message) => Write("INFO", message);
            public void Warning(string message) => Write("WARN", message);
            public void Error(string message, Exception ex) => Write("ERROR", message + " " + ex);
            public void Exception(Exception ex, string message) => Write("ERROR", message + " " + ex);

            private void Write(string level, string message)
            {
                var line = $"{DateTime.Now:HH:mm:ss.fff} {level} {name}: {message}";
                lock (Sync)
                {
                    Console.Error.WriteLine(line);
                }
            }
        }
    }
}
