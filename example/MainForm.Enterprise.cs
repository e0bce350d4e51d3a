/*
 * Adds a button that opens the enterprise work-order list, docked to fill a 320 by 560 window
 * centred on the main window.
 */
using System.Drawing;
using System.Windows.Forms;
using TORLATIX.ValvaRia.WebIntegration.UI.Enterprise;

namespace Example
{
    public partial class MainForm
    {
        private void Screen4EnterpriseWorkOrders()
        {
            AddButton("Enterprise work orders", () =>
            {
                var window = new Form { Text = "Enterprise work orders", ClientSize = new Size(320, 560), StartPosition = FormStartPosition.CenterParent };
                window.Controls.Add(new ProjectListEnterprise { Dock = DockStyle.Fill });
                // Show, not ShowDialog, and no using: the window stays open beside the main window
                // and is disposed when the user closes it.
                window.Show(this);
            });
        }
    }
}
