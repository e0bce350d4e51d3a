// Stand-in for the host's notification popup: a small window at the bottom right of a screen.
using System.Drawing;
using System.Windows.Forms;

namespace TORLATIX.Core.UI
{
    /// <summary>
    /// Falls back to the primary screen when none is given; the timer closes the popup on its first
    /// tick, and the popup disposes the timer.
    /// </summary>
    public class InfoPopup : Form
    {
        public enum Type
        {
            Content,
            Cyan,
        }

        private readonly Label content = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly Timer closeTimer = new Timer { Interval = 10000 };

        public InfoPopup(Screen screen, string name, string title, Type type)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(320, 160);
            var area = (screen ?? Screen.PrimaryScreen).WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            BackColor = type == Type.Cyan ? Color.LightCyan : SystemColors.Info;
            Controls.Add(content);
            closeTimer.Tick += (s, e) => Close();
        }

        public void SetContent(string text) => content.Text = text;

        /// <summary>Shows the popup without waiting; with autoClose it closes itself after ten seconds.</summary>
        public void Show(bool autoClose)
        {
            Show();
            if (autoClose) closeTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) closeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
