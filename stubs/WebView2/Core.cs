// Stand-in for the WebView2 core objects: settings, environment and event arguments; scripts are not run.
using System;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        public CoreWebView2(CoreWebView2Environment environment)
        {
            Environment = environment;
        }

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        public CoreWebView2Environment Environment { get; }

        /// <summary>Runs nothing; a script's result would be JSON, so this answers "null".</summary>
        public Task<string> ExecuteScriptAsync(string javaScript) => Task.FromResult("null");
    }

    public class CoreWebView2Settings
    {
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
        public bool AreDevToolsEnabled { get; set; } = true;
        public bool IsGeneralAutofillEnabled { get; set; } = true;
        public bool IsPasswordAutosaveEnabled { get; set; }
        public bool IsStatusBarEnabled { get; set; } = true;
        public bool IsWebMessageEnabled { get; set; } = true;
    }

    public class CoreWebView2Environment
    {
        /// <summary>
        /// A fixed text, where WebView2 reports the version of the installed runtime.
        /// </summary>
        public string BrowserVersionString => "stand-in";

        /// <summary>
        /// Ignores all three arguments and starts no browser, unlike WebView2, which builds the
        /// environment from the given folders and options.
        /// </summary>
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null) =>
            Task.FromResult(new CoreWebView2Environment());
    }

    public class CoreWebView2EnvironmentOptions
    {
        public CoreWebView2EnvironmentOptions(string additionalBrowserArguments = null)
        {
        }
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
    }
}
