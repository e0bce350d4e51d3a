// Stand-in for the host's "please wait" box: it blocks nothing, keeps the last message, and bears Close without Show.
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.SplashScreen
{
    public static class LoadingBoxGateway
    {
        public static string Message { get; private set; }

        public static void Show(Form owner, string message) => Message = message;

        public static void Show(Form owner, string message, int delay) => Message = message;

        public static void Close() => Message = null;

        public static void Close(bool fade) => Message = null;
    }
}
