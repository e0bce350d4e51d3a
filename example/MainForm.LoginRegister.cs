using System.Drawing;
using System.Windows.Forms;
using TORLATIX.ValvaRia.WebIntegration;
using TORLATIX.ValvaRia.WebIntegration.UI;

namespace Example
{
    public partial class MainForm
    {
        /// <summary>
        /// Places the control that signs in with name and password, registers a company and reminds a
        /// password in a window, as the host would; a sign-in closes the window.
        /// </summary>
        private void Screen7LoginRegister() => AddButton("Sign in or register", () =>
        {
            using (var form = new Form { Text = "Sign in or register", ClientSize = new Size(640, 340), StartPosition = FormStartPosition.CenterParent })
            {
                var control = new LoginRegisterControl { Dock = DockStyle.Fill };
                control.LoggedIn += (s, e) =>
                {
                    ShowStatus("Signed in as " + WebConnector.Instance.LastUsedLogin);
                    form.Close();
                };
                form.Controls.Add(control);
                form.ShowDialog(this);
            }
        });
    }
}
