// Stand-in for the host's base dialog: a title line, a content panel and a bottom row of buttons.
using System.Windows.Forms;

namespace TORLATIX.Core.UI
{
    public class DialogBase : Form
    {
        protected ErrorProvider errorProvider = new ErrorProvider();
        protected Panel panelBottom = new Panel { Dock = DockStyle.Bottom, Height = 50 };
        protected Panel panelContent = new Panel { Dock = DockStyle.Fill };
        protected Button cmdOpenFile = new Button { Text = "Open file" };
        protected Button cmdDelete = new Button { Text = "Delete" };
        protected Button cmdSave = new Button { Text = "Save" };
        protected Button cmdHelp = new Button { Text = "Help" };
        protected Button cmdOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
        protected Button cmdCancel = new Button { Text = "Cancel" };
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 36, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

        public DialogBase()
        {
            panelBottom.Controls.AddRange(new Control[] { cmdOpenFile, cmdDelete, cmdSave, cmdHelp, cmdOk, cmdCancel });
            Controls.Add(panelContent);
            Controls.Add(panelBottom);
            Controls.Add(title);
            // Over its owner, so that a window it opens in turn stays on the screen too.
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
        }

        public string Title
        {
            get => title.Text;
            set => title.Text = Text = value;
        }
    }
}
