/*
 * Gives user controls the same loading-box wrapper as forms, anchored on the control's parent
 * form, and lets pressing Enter in one control click a given button.
 */
using System;
using System.Windows.Forms;
using TORLATIX.ValvaRia.SplashScreen;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Extensions
{
    public static class UserControlExtensions
    {
        public static void LongAction(this UserControl control, Action action, string message = null)
        {
            try
            {
	            LoadingBoxGateway.Show(control.ParentForm, message);
                action();
            }
            finally
            {
                LoadingBoxGateway.Close();
            }
        }

        public static void ClickButtonOnEnter(this UserControl control, Control tb, Button btn)
        {
            // Each call adds another handler, so registering the same pair twice clicks the button
            // twice per Enter.
            tb.KeyDown += (sender, args) =>
            {
                if (args.KeyCode == Keys.Return)
                {
                    btn.PerformClick();
                }
            };
        }
    }
}
