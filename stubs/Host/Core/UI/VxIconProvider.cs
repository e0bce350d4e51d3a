// Stand-in for the host's window icon.
using System.Drawing;

namespace TORLATIX.Core.UI
{
    public static class VxIconProvider
    {
        public static Icon GetIcon() => SystemIcons.Application;
    }
}
