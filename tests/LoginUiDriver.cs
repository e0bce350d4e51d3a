using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Runs screens on a thread of their own with a WinForms message loop, and clicks and finds their controls.</summary>
    internal static class UiDriver
    {
        /// <summary>
        /// Runs the body on a new STA thread whose awaits come back to it, as in the host. (Mono's
        /// WindowsFormsSynchronizationContext posts to the first UI thread only, so a control's
        /// BeginInvoke carries them instead.)
        /// </summary>
        public static void Run(Action body)
        {
            // Mono binds that context to the thread that first touches its class: keep it the test runner's.
            WindowsFormsSynchronizationContext.AutoInstall = true;
            ExceptionDispatchInfo error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ControlContext());
                    body();
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            error?.Throw();
        }

        /// <summary>Posts to the thread that made it; it stays alive after the test, so late posts are dropped quietly.</summary>
        private class ControlContext : SynchronizationContext
        {
            private readonly Control control = new Control();

            public ControlContext()
            {
                control.CreateControl();
            }

            public override void Post(SendOrPostCallback callback, object state) => control.BeginInvoke(callback, state);

            public override void Send(SendOrPostCallback callback, object state) => control.Invoke(callback, state);
        }

        /// <summary>Raises the control's Click as a click would, whether or not it is on screen.</summary>
        public static void Click(Control control) =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        /// <summary>Handles messages until the condition holds; false after the time-out.</summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Each time a form of the type is open on this thread, runs the action on it (from a timer, so inside modal loops too).</summary>
        public static System.Windows.Forms.Timer WhenOpen<TForm>(Action<TForm> action) where TForm : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.OfType<TForm>().Where(f => f.Visible && !f.InvokeRequired).ToList()) action(form);
            };
            return timer;
        }
    }
}
