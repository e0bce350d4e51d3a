/*
 * Runs an action synchronously while the loading box is shown over the given form with an optional
 * message, closing the box even if the action throws.
 */
using System;
using System.Windows.Forms;
using TORLATIX.ValvaRia.SplashScreen;

namespace TORLATIX.ValvaRia.WebIntegration.UI.Extensions
{
    public static class FormExtensions
    {
        public static void LongAction(this Form form, Action action, string message = null)
        {
            try
            {
                LoadingBoxGateway.Show(form, message);
                action();
            }
            finally
            {
                LoadingBoxGateway.Close();
            }
        }
    }
}
