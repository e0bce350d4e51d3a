// Stand-in for the host's "working" spinner: a plain control with the designer's properties; it draws nothing.
using System.Windows.Forms;

namespace TORLATIX.Core.UI
{
    public class SpinningProgress : Control
    {
        public double AutoIncrementFrequency { get; set; }

        public bool BehindTransistionSegmentIsActive { get; set; }

        public int TransistionSegment { get; set; }
    }
}
