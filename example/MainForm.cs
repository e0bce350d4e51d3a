using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORLATIX.Core;
using TORLATIX.ValvaRia;
using TORLATIX.ValvaRia.Database;

namespace Example
{
    /// <summary>
    /// The host's main window: one button per screen that the host opens, and the answers to the
    /// library's messages. Each area adds its buttons in its own file, as a part of this class with a
    /// method named Screen&lt;N&gt;&lt;Name&gt;() (run in name order).
    /// </summary>
    public partial class MainForm : Form
    {
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(12, 0, 0, 0) };

        public MainForm()
        {
            Text = "ValvaRia (example host)";
            ClientSize = new Size(360, 400);
            // Mono centres a dialog on its owner even where that is off the screen: the screens open over the middle.
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(buttons);
            Controls.Add(status);
            foreach (var screen in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                         .Where(m => m.Name.StartsWith("Screen") && m.GetParameters().Length == 0).OrderBy(m => m.Name))
            {
                screen.Invoke(this, null);
            }
            Messaging.MessageSpread += (s, e) => BeginInvoke((Action)(() => Answer(e)));
        }

        /// <summary>Opens or closes the project the library names, as the host would, and says so.</summary>
        private void Answer(SpreadMessageEventArgs e)
        {
            if (e.Message == Messages.EditProject)
            {
                var dir = TORLATIXCommon.Application.Environment.SystemDatabase.FindProjectDirByPK((Guid)e.Args[0]);
                WCProject.CurrentProject = dir.Found ? new OpenedProject(dir) : null;
                ShowStatus(dir.Found ? "Opened project " + dir.Data.PDIR_Key : "No such project: " + e.Args[0]);
            }
            else
            {
                WCProject.CurrentProject = null;
                ShowStatus("Closed the project");
            }
        }

        /// <summary>Adds a button that opens a screen.</summary>
        protected void AddButton(string text, Action open)
        {
            var button = new Button { Text = text, Width = 300, Height = 34 };
            button.Click += (s, e) => open();
            buttons.Controls.Add(button);
        }

        /// <summary>Shows what the library asked the host to do, such as opening a project.</summary>
        protected void ShowStatus(string text) => status.Text = text;
    }
}
