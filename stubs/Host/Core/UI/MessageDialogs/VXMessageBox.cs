// Stand-in for the host's message box: it shows a MessageBox, unless a test has set the answer it gives.
// Tests: VXMessageBox.Answers.Enqueue(DialogResult.Yes) answers the next call (a VXMessageBoxResult also sets
// CheckboxResult); DefaultAnswer answers every call when no queued answer is left; Texts keeps each text shown.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TORLATIX.Core.UI.MessageDialogs
{
    /// <summary>The answer of a message box that has a check box.</summary>
    public class VXMessageBoxResult
    {
        public VXMessageBoxResult(DialogResult dialogResult, bool checkboxResult = false)
        {
            DialogResult = dialogResult;
            CheckboxResult = checkboxResult;
        }

        public DialogResult DialogResult { get; }

        public bool CheckboxResult { get; }

        public static implicit operator VXMessageBoxResult(DialogResult result) => new VXMessageBoxResult(result);
    }

    public static class VXMessageBox
    {
        /// <summary>The answers the next calls give, in order, without showing anything.</summary>
        public static Queue<VXMessageBoxResult> Answers { get; } = new Queue<VXMessageBoxResult>();

        /// <summary>When set, the answer of every call that finds no queued answer.</summary>
        public static DialogResult? DefaultAnswer { get; set; }

        /// <summary>The texts that the calls were asked to show.</summary>
        public static List<string> Texts { get; } = new List<string>();

        public static DialogResult Show(string text) => Show(null, text, "", MessageBoxButtons.OK);

        public static DialogResult Show(IWin32Window owner, string text) => Show(owner, text, "", MessageBoxButtons.OK);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(null, text, caption, buttons);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            Show(null, text, caption, buttons, icon);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) =>
            Answer(text)?.DialogResult ?? MessageBox.Show(text, caption, buttons, icon, defaultButton);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) =>
            Show(owner, text, caption, buttons, MessageBoxIcon.None);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            Answer(text)?.DialogResult ?? MessageBox.Show(owner, text, caption, buttons, icon);

        /// <summary>A message box with a check box (such as "Don't ask again").</summary>
        public static VXMessageBoxResult Show(string text, string caption, MessageBoxButtons buttons, bool showCheckbox, string checkboxText)
        {
            var answer = Answer(text);
            if (answer != null) return answer;
            var results = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel } : new[] { DialogResult.OK };
            using (var form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false })
            {
                var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
                var box = new CheckBox { Text = checkboxText, AutoSize = true, Visible = showCheckbox };
                var row = new FlowLayoutPanel { AutoSize = true };
                row.Controls.AddRange(results.Select(r => (Control)new Button { Text = r.ToString(), DialogResult = r }).ToArray());
                layout.Controls.AddRange(new Control[] { new Label { Text = text, AutoSize = true }, box, row });
                form.Controls.Add(layout);
                return new VXMessageBoxResult(form.ShowDialog(), box.Checked);
            }
        }

        private static VXMessageBoxResult Answer(string text)
        {
            lock (Answers)
            {
                Texts.Add(text);
                if (Answers.Count > 0) return Answers.Dequeue();
                return DefaultAnswer.HasValue ? new VXMessageBoxResult(DefaultAnswer.Value) : null;
            }
        }
    }
}
