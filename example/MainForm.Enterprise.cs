using System.Drawing;
using System.Windows.Forms;
using TORLATIX.Core;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise;

namespace Example
{
    public partial class MainForm
    {
        private void Screen4EnterpriseWorkOrders()
        {
            // The host opens or closes the project the work-order list asks for; here it only says so.
            Messaging.MessageSpread += (s, e) => ShowStatus(e.Message == Messages.EditProject ? "Open project " + e.Args[0] : "Close the open project");
            AddButton("Enterprise work orders", () =>
            {
                var window = new Form { Text = "Enterprise work orders", ClientSize = new Size(320, 560), StartPosition = FormStartPosition.CenterParent };
                window.Controls.Add(new ProjectListEnterprise { Dock = DockStyle.Fill });
                window.Show(this);
            });
        }
    }
}
