// Stand-in for the host's "please wait" box: it blocks nothing and bears Close without Show.
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.SplashScreen
{
    public static class LoadingBoxGateway
    {
        public static void Show(Form owner, string message) { }

        public static void Show(Form owner, string message, int delay) { }

        public static void Close() { }

        public static void Close(bool fade) { }
    }
}
