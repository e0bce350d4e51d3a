/*
 * Adds two buttons that open the web projects window modally and dispose it on close; the second
 * first calls UploadMiraculixProject on the window.
 */
using TORLATIX.ValvaRia.WebIntegration.UI;

namespace Example
{
    public partial class MainForm
    {
        private void Screen2WebProjects() => AddButton("Web projects", () =>
        {
            using (var form = new WebProjectManageForm())
            {
                form.ShowDialog(this);
            }
        });

        private void Screen6UploadMiraculixProject() => AddButton("Upload Miraculix project", () =>
        {
            using (var form = new WebProjectManageForm())
            {
                // Called before ShowDialog, so this call runs before the window is shown.
                form.UploadMiraculixProject();
                form.ShowDialog(this);
            }
        });
    }
}
