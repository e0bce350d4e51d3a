// Stand-in for the host's translation service: every call returns the default text, formatted with the arguments.
namespace TORLATIX.Core
{
    public static class Translation
    {
        public static string Txt(string className, string key, string defaultText, params object[] args) => Format(defaultText, args);

        public static string Msg(string className, string key, string defaultText, params object[] args) => Format(defaultText, args);

        public static string Tip(string className, string key, string defaultText, params object[] args) => Format(defaultText, args);

        public static string Alt(string className, string key, string defaultText, params object[] args) => Format(defaultText, args);

        private static string Format(string text, object[] args) =>
            args == null || args.Length == 0 || text == null ? text : string.Format(text, args);
    }
}
