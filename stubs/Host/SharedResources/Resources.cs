// Stand-in for the host's shared icons: a blank placeholder image of the requested size for every name.
using System.Drawing;

namespace ValvaRia.SharedResources
{
    public static class Resources
    {
        public static Image Icon16x16(string name) => new Bitmap(16, 16);

        public static Image Icon128x128(string name) => new Bitmap(128, 128);
    }
}
