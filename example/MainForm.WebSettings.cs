/*
 * Adds a button that shows the Web settings window modally over the main window and disposes it
 * once closed.
 */
using TORLATIX.ValvaRia.WebIntegration.UI;

namespace Example
{
    public partial class MainForm
    {
        private void Screen1WebSettings() => AddButton("Web settings", () =>
        {
            using (var form = new WebSettingsForm())
            {
                form.ShowDialog(this);
            }
        });
    }
}
