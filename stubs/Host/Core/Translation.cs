// Stand-in for the host's translation service. As in the host's table, the first lookup of a key of a
// client keeps its default text as that key's entry, and every later lookup of the key gets that entry,
// formatted with the arguments.
using System.Collections.Concurrent;

namespace TORLATIX.Core
{
    public static class Translation
    {
        private static readonly ConcurrentDictionary<string, string> Entries = new ConcurrentDictionary<string, string>();

        public static string Txt(string className, string key, string defaultText, params object[] args) => Format(Entry("Txt", className, key, defaultText), args);

        public static string Msg(string className, string key, string defaultText, params object[] args) => Format(Entry("Msg", className, key, defaultText), args);

        public static string Tip(string className, string key, string defaultText, params object[] args) => Format(Entry("Tip", className, key, defaultText), args);

        public static string Alt(string className, string key, string defaultText, params object[] args) => Format(Entry("Alt", className, key, defaultText), args);

        private static string Entry(string kind, string className, string key, string defaultText) =>
            Entries.GetOrAdd(kind + "|" + className + "|" + key, defaultText);

        private static string Format(string text, object[] args) =>
            args == null || args.Length == 0 || text == null ? text : string.Format(text, args);
    }
}
