// Stand-in for the host's "working" spinner: a ring of segments, one lit after the other.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORLATIX.Core.UI
{
    public class SpinningProgress : Control
    {
        private const int Segments = 12;
        private readonly Timer timer = new Timer();

        public SpinningProgress()
        {
            DoubleBuffered = true;
            timer.Tick += (s, e) =>
            {
                TransistionSegment = (TransistionSegment + 1) % Segments;
                Invalidate();
            };
        }

        /// <summary>Milliseconds between two steps.</summary>
        public double AutoIncrementFrequency
        {
            get => timer.Interval;
            set => timer.Interval = Math.Max(1, (int)value);
        }

        /// <summary>Whether the segment behind the lit one is drawn half lit.</summary>
        public bool BehindTransistionSegmentIsActive { get; set; }

        public int TransistionSegment { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            timer.Enabled = Visible;
            base.OnVisibleChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var size = Math.Min(Width, Height) - 4;
            var bounds = new Rectangle((Width - size) / 2, (Height - size) / 2, size, size);
            for (int i = 0; i < Segments; i++)
            {
                var color = i == TransistionSegment ? Color.DimGray
                    : BehindTransistionSegmentIsActive && i == (TransistionSegment + Segments - 1) % Segments ? Color.DarkGray : Color.Gainsboro;
                using (var pen = new Pen(color, 4)) e.Graphics.DrawArc(pen, bounds, i * 30, 20);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
