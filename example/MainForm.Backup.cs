using TORLATIX.ValvaRia.WebIntegration.UI;

namespace Example
{
    public partial class MainForm
    {
        /// <summary>Backs the host's configuration up to the web; signed out, the Web settings window asks for the sign-in first.</summary>
        private void Screen3Backup() => AddButton("Backup", () =>
        {
            using (var form = new WebSettingsForm())
            {
                form.Backup();
            }
        });

        /// <summary>Opens the Web settings window on its Backup tab, where a backup is restored.</summary>
        private void Screen3Restore() => AddButton("Restore", () =>
        {
            using (var form = new WebSettingsForm())
            {
                form.Restore();
            }
        });
    }
}
