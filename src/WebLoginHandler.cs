using System;
using System.Linq;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    /// <summary>Signs in and out through the service's web pages in LoginWebRegisterForm.</summary>
    public class WebLoginHandler
    {
        /// <summary>How long the sign-in dialog waits for the user.</summary>
        public static TimeSpan TimeOut { get; set; } = TimeSpan.FromMinutes(3);

        public event EventHandler LoggedIn;

        public event EventHandler LoginTimeOut;

        /// <summary>
        /// Shows the sign-in dialog until it closes. Raises LoggedIn after a sign-in; with a time-out,
        /// closes the dialog after TimeOut and raises LoginTimeOut.
        /// </summary>
        public void ExecuteBrowserWebLogin(bool withTimeOut)
        {
            var timedOut = false;
            using (var timer = new Timer { Interval = (int)TimeOut.TotalMilliseconds, Enabled = withTimeOut })
            {
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    timedOut = true;
                    Application.OpenForms.OfType<LoginWebRegisterForm>().LastOrDefault()?.Close();
                };
                LoginWebRegisterForm.OpenLoginDialog();
            }
            if (WebConnector.Instance.IsLogged)
            {
                LoggedIn?.Invoke(this, EventArgs.Empty);
            }
            else if (timedOut)
            {
                LoginTimeOut?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Opens the service's sign-out page, which ends the session here too.</summary>
        public void ExecuteBrowserWebLogout() => LoginWebRegisterForm.OpenLogOutDialog();
    }
}
