/*
 * Starts the example host: each App.config appSettings entry becomes a user-level host setting,
 * then the main window is built, handed to WCProject and run.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using TORLATIX.Core.LOGIC;
using TORLATIX.ValvaRia;
using TORLATIX.ValvaRia.Database;

namespace Example
{
    public static class Program
    {
        /// <summary>Copies App.config's settings into the host's settings and shows the main window.</summary>
        [STAThread]
        public static void Main()
        {
            foreach (string key in ConfigurationManager.AppSettings)
            {
                TORLATIXCommon.Application.Configuration.SetSetting(key, ConfigControl.User, ConfigurationManager.AppSettings[key]);
            }
            Application.EnableVisualStyles();
            var mainForm = new MainForm();
            // MainForm's constructor has already run by now, but it only adds buttons; this is set
            // before the message loop starts, so before any button can be clicked.
            WCProject.MainForm = mainForm;
            Application.Run(mainForm);
        }
    }
}
