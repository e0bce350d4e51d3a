// Stand-in for the host's message bus and status-line notices, and its small `In` helper.
using System;
using System.Linq;

namespace TORLATIX.Core
{
    /// <summary>The messages that src spreads to the host.</summary>
    public enum Messages
    {
        EditProject,
        ClosingEditingProject,
    }

    public class SpreadMessageEventArgs : EventArgs
    {
        public SpreadMessageEventArgs(Messages message, object[] args)
        {
            Message = message;
            Args = args;
        }

        public Messages Message { get; }

        public object[] Args { get; }
    }

    public static class Messaging
    {
        /// <summary>Raised for every spread message; the host (the example, a test) answers it.</summary>
        public static event EventHandler<SpreadMessageEventArgs> MessageSpread;

        public static void SpreadMessage(object sender, Messages message, params object[] args) =>
            MessageSpread?.Invoke(sender, new SpreadMessageEventArgs(message, args));
    }

    public static class ProgressNotification
    {
        /// <summary>Shows a notice on the host's status line; the stand-in writes it to the console.</summary>
        public static void ProgressSimple(object owner, int step, string text) => Console.Error.WriteLine(text);
    }

    public static class ObjectExtensions
    {
        public static bool In<T>(this T value, params T[] candidates) => candidates.Contains(value);
    }
}
