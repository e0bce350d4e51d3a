/*
 * Runs a modal WebView2 dialog that signs the user in to, or out of, a web portal. In login mode,
 * the Load handler starts a localhost HttpListener through HttpListenerHelper and opens the portal
 * login page, with that listener's port as the redirect target. ProcessLoginReposnose then reads
 * the token from the browser address, logs in through WebAccountApiService and sends the browser
 * to a "success" or "failed" page served by the same listener. In logout mode no listener is
 * built: the logout page is shown, and the first completed navigation logs the connector out and
 * closes the dialog.
 */
namespace TORLATIX.ValvaRia.WebIntegration.UI
{
    using TORLATIX.ValvaRia.WebIntegration.WebApi;
    using TORLATIX.ValvaRia.WebIntegration.Helpers;
    using TORLATIX.Core;
    using TORLATIX.Core.LOGIC;
    using TORLATIX.Core.Logs;
    using TORLATIX.Core.UI;
    using Microsoft.Web.WebView2.Core;
    using Microsoft.Web.WebView2.WinForms;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Web;
    using System.Windows.Forms;

    public class LoginWebRegisterForm : Form
    {
        #region Private Constants
        private const string CLASS_NAME = "TORLATIX.ValvaRia.WebIntegration.UI.Enterprise.LoginEnterpriseForm";
        /// <summary>
        /// Pause after writing the "Processing..." page and after the success page, so the browser
        /// can render each one before the next step runs.
        /// </summary>
        private const int MillisecondsToClose = 1000;
        private const string DefautlWebBaseUrl = "https://beta.cloudportal.example/";
        #endregion

        #region Private Meaning Parameters
        private static ILogger logger = Logger.Get<LoginWebRegisterForm>(VXComponent.WebIntegration);
        private string successLoginMessageLine1Text;
        private string successLoginMessageLine2Text;
        private string failedLoginMessageLine1Text;
        private string failedLoginMessageLine2Text;
        /// <summary>
        /// Set only in login mode, once the helper has built a listener; Dispose aborts it.
        /// </summary>
        private HttpListener HttpListener;
        private readonly bool IsLogoutMode;

        /// <summary>
        /// The constructor prepends the base URL to this relative path. Load replaces {0} with the
        /// listener port, and the redirect value is percent-encoded because it sits inside the
        /// query string.
        /// </summary>
        private readonly string LoginEndpointUrl = "login/#/login?client_id=web&redirecturl=http%3A%2F%2Flocalhost%3A{0}%2F%23";
        private readonly string LogOutEndpointUrl = "login/#/logout?client_id=web";
        #endregion

        #region Designer Fields
        private System.ComponentModel.IContainer components;
        private WebView2 wvLogin;
        private SpinningProgress loadingIndicator;
        #endregion

        /// <summary>
        /// string.Format puts the heading in {0} and the message in {1}, so any literal brace added
        /// to this markup must be doubled or Format throws.
        /// </summary>
        private const string HtmlTemplate = @"<!DOCTYPE html>
            <html>
              <head>
                <meta charset = ""UTF-8"" >
              </head>
              <body style=""background-color:#f0f0f0; font-family: Arial, Helvetica, sans-serif;"">
                    {0}</br></br>
                    {1}
              </body>
            </html>
        ";

        /// <summary>
        /// Injected after each completed navigation in login mode, and it hides elements 200 ms
        /// after injection. Each lookup is guarded, so pages without a header, login block, footer
        /// or demo button, such as the listener's own pages, are left unchanged.
        /// </summary>
        private const string JavaSciptHideElements = @"
            function hideLoginFormElements() {
                setTimeout(function() {
                    var headerHtml = document.getElementsByTagName(""header"");
                    if (headerHtml.length > 0) {
                        headerHtml[0].style.display = ""none"";
                    }
                    var loginBlokHtml = document.getElementById(""login"");
                    if (loginBlokHtml) {
                        loginBlokHtml.style.marginTop = ""0px"";
                        loginBlokHtml.style.height = ""100vh"";
                    }
                    var footerHtml = document.getElementsByClassName(""footer"");
                    if (footerHtml.length > 0)
                    {
                        footerHtml[0].style.display = ""none"";
                    }
                    var launchDemoBtn = document.getElementsByClassName(""btn btn--link--md btn_launch_demo"");
                    if (launchDemoBtn.length > 0) {
                        launchDemoBtn[0].style.display = ""none"";
                    }
                }, 200);
            };
            hideLoginFormElements();";

        #region Public Properties
        public bool IsLoginMode => !IsLogoutMode;
        #endregion

        // this way modal forms are opened
        public static DialogResult OpenLoginDialog(IWin32Window owner = null)
        {
            // The using block disposes the form once ShowDialog returns, because a modal form is
            // only hidden when it closes. Disposal also aborts the listener.
            using (var _form = new LoginWebRegisterForm())
            {
                return owner != null ? _form.ShowDialog(owner) : _form.ShowDialog();
            }
        }

        // this way modal forms are opened
        public static DialogResult OpenLogOutDialog(IWin32Window owner = null)
        {
            using (var _form = new LoginWebRegisterForm(logout: true))
            {
                return owner != null ? _form.ShowDialog(owner) : _form.ShowDialog();
            }
        }

        #region Constructors
        public LoginWebRegisterForm(bool logout = false)
        {
            InitializeComponent();
            InitializeTranslations();

            var endpointUrlRoot = WebConnector.Instance.WebBaseUrl ?? DefautlWebBaseUrl;
            if (!endpointUrlRoot.EndsWith("/")) endpointUrlRoot += "/";

            // Readonly fields may be reassigned here because this is the constructor. The login
            // URL keeps its {0} placeholder until Load knows the port.
            LoginEndpointUrl = endpointUrlRoot + LoginEndpointUrl;
            LogOutEndpointUrl = endpointUrlRoot + LogOutEndpointUrl;
            IsLogoutMode = logout;

            logger.Info($"Opened with Login Mode: {IsLoginMode}");
        }
        #endregion

        #region Private Methods
        private void InitializeTranslations()
        {
            Text = Translation.Txt(CLASS_NAME, "webLoginFormTitle", "Login to ValvaRia Cloud");

            successLoginMessageLine1Text = Translation.Txt(CLASS_NAME, "successLoginMessageLine1Text", "LOGIN SUCCESSFUL");
            successLoginMessageLine2Text = Translation.Txt(CLASS_NAME, "successLoginMessageLine2Text", "You have successfully signed into your account. The window will close automatically in 3 seconds...");

            failedLoginMessageLine1Text = Translation.Txt(CLASS_NAME, "failedLoginMessageLine1Text", "LOGIN FAILED");
            failedLoginMessageLine2Text = Translation.Txt(CLASS_NAME, "failedLoginMessageLine2Text", "Something went wrong. Please contact your system administrator.");
        }

        private void wvLogin_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // Settings is null when initialization failed; the control then keeps WebView2
            // defaults and only a warning is logged.
            if (wvLogin.CoreWebView2?.Settings != null)
            {
                wvLogin.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                wvLogin.CoreWebView2.Settings.AreDevToolsEnabled = false;
                wvLogin.CoreWebView2.Settings.IsGeneralAutofillEnabled = false;
                wvLogin.CoreWebView2.Settings.IsPasswordAutosaveEnabled = false;
                wvLogin.CoreWebView2.Settings.IsStatusBarEnabled = false;
                wvLogin.CoreWebView2.Settings.IsWebMessageEnabled = false;
            }
            else
            {
                logger.Warning("CoreWebView2.Settings is null. Problem with WebView2 initialization");
            }
        }

        async Task ProcessLoginReposnose(HttpListenerContext context)
        {
            // Required Invoke cause the reposneProcessor can be called not from Form Thread
            if (InvokeRequired)
            {
                // The listener can call back off the UI thread. BeginInvoke queues the same method
                // on the form's thread, where InvokeRequired is false, because the handler touches
                // wvLogin and closes the form.
                BeginInvoke((Action)(async () => await ProcessLoginReposnose(context)));
                return;
            }

            if (context.Request.Url.Segments.Any(i => i != "/"))
            {
                switch (context.Request.Url.Segments.First(i => i != "/"))
                {
                    case "success":
                        await ProcessSuccessLoginResponse(context);
                        break;
                    case "failed":
                        ProcessFailedLoginResponse(context);
                        break;
                    default:
                        // Other paths, such as the browser's favicon request, get an empty 404.
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                        break;
                }
                return;
            }

            // The root request is the portal's redirect. It is answered at once with a
            // "Processing..." page, and the token step waits for the pause.
            var html = string.Format(HtmlTemplate, Translation.Txt(CLASS_NAME, "processingLoginMessage", "Processing..."), string.Empty);
            AddHtmlContentToReposne(context.Response, html);
            await Task.Delay(MillisecondsToClose);

            // The token is read from the control's address rather than from the request, since a
            // browser never sends the URL fragment to the server.
            var urlFragment = wvLogin.Source.Fragment;
            var loginSucceed = false;
            if (TryParseTokenFromUrlFragment(urlFragment, out var token, out var appUserId))
            {
                loginSucceed = new WebAccountApiService().Login(token);
            }
            wvLogin.Source = new Uri(context.Request.Url, loginSucceed ? "success" : "failed");
        }

        private bool TryParseTokenFromUrlFragment(string urlFragment, out string token, out string appUserId)
        {
            token = appUserId = null;
            // A blank fragment, no keys, or a missing or blank value all return false with both
            // outputs null.
            if (string.IsNullOrWhiteSpace(urlFragment)) return false;

            // remove ? from the beginning of string
            if (urlFragment.Contains("?")) urlFragment = urlFragment.Split('?')[1];

            var urlFragmentValues = HttpUtility.ParseQueryString(urlFragment);
            // Both token and applicationUserId are needed, so fewer than two keys cannot succeed.
            if (!urlFragmentValues.HasKeys() || urlFragmentValues.Count < 2) return false;

            token = urlFragmentValues["token"];
            appUserId = urlFragmentValues["applicationUserId"];
            if (string.IsNullOrWhiteSpace(token) || string.IsNullOrWhiteSpace(appUserId))
            {
                token = appUserId = null;
                return false;
            }

            return true;
        }

        async Task ProcessSuccessLoginResponse(HttpListenerContext context)
        {
            var html = string.Format(HtmlTemplate, successLoginMessageLine1Text, successLoginMessageLine2Text);
            AddHtmlContentToReposne(context.Response, html);
            await Task.Delay(MillisecondsToClose);
            // Closing with OK ends ShowDialog in OpenLoginDialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        void ProcessFailedLoginResponse(HttpListenerContext context)
        {
            var html = string.Format(HtmlTemplate, failedLoginMessageLine1Text, failedLoginMessageLine2Text);
            // The failure page is shown, but the dialog stays open for the user to close.
            AddHtmlContentToReposne(context.Response, html);
        }

        private void AddHtmlContentToReposne(HttpListenerResponse response, string htmlContent)
        {
            var buffer = Encoding.UTF8.GetBytes(htmlContent);
            // ContentLength64 is the UTF-8 byte count, not the character count, so translated
            // non-ASCII text is sized correctly; it must be set before the first write. Closing
            // the output stream completes the response.
            response.ContentLength64 = buffer.Length;
            response.OutputStream.Write(buffer, 0, buffer.Length);
            response.OutputStream.Close();
        }
        #endregion

        #region App Events
        private async void LoginEnterpriseForm_Load(object sender, EventArgs e)
        {
            // The spinner covers the wait for WebView2 and the listener. In logout mode, the
            // logout URL is used as is.
            loadingIndicator.Visible = true;
            wvLogin.Visible = false;

            await InitializeWebViewAsync();
            
            var httpListenerBuildResult = default(HttpListenerHelper.BuildResult);
            var webPageUrl = LogOutEndpointUrl;
            if (IsLoginMode)
            {
                httpListenerBuildResult = await HttpListenerHelper.BuildLocalhostHttpListener(ProcessLoginReposnose);
                if (httpListenerBuildResult.IsSuccess)
                {
                    logger.Info($"HttpListener has established on port: {httpListenerBuildResult.Port}");
                    HttpListener = httpListenerBuildResult.HttpListener;
                    webPageUrl = string.Format(LoginEndpointUrl, httpListenerBuildResult.Port);
                }
                else
                {
                    // Without a listener the token could never be received, so the error is logged
                    // and the dialog closes.
                    logger.Error("HttpListener has not established!", null);
                    Close();
                    return;
                }
            }

            // This navigation raises NavigationCompleted, which closes the dialog at once in
            // logout mode and injects the hiding script in login mode.
            wvLogin.Source = new Uri(webPageUrl);
            loadingIndicator.Visible = false;
            wvLogin.Visible = true;
        }

        private async Task InitializeWebViewAsync()
        {
            logger.Info("WebView2 initialization stared");

            try
            {
                // The WebView2 profile, including its disk cache sized by the argument below,
                // lives in a fixed folder under the data root, so the same profile is reused each
                // time the dialog opens.
                var userDataFolder = Path.Combine(V9DataStructure.RootFolder, @"ValvaRiaVX\WebIntegration");
                var options = default(CoreWebView2EnvironmentOptions);
                
                options = new CoreWebView2EnvironmentOptions(
                    // Set disk cache size
                    "--disk-cache-size=200"
                );

                var environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder, options);
                await wvLogin.EnsureCoreWebView2Async(environment);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so Load still navigates. CoreWebView2 is
                // then null, and the version below logs as empty.
                logger.Exception(ex, $"While EnsureCoreWebView2Async invoking");
            }

            logger.Info("WebView2 Runtime version: " + wvLogin.CoreWebView2?.Environment.BrowserVersionString);
        }

        private async void wvLogin_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (IsLogoutMode)
            {
                // This runs on the first completed navigation whether or not it succeeded, since
                // e.IsSuccess is not checked.
                WebConnector.Instance.LogOut(); // log out from application
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                await wvLogin.CoreWebView2.ExecuteScriptAsync(JavaSciptHideElements);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Abort stops the listener and frees its localhost port. The field is null in
                // logout mode or when the build failed.
                HttpListener?.Abort();
                HttpListener = null;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// The spinner is added to Controls before the docked WebView2, so it sits above it in
        /// z-order; Load switches their visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.loadingIndicator = new SpinningProgress();
            this.wvLogin = new WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.wvLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // loadingIndicator
            // 
            this.loadingIndicator.AutoIncrementFrequency = 100D;
            this.loadingIndicator.BehindTransistionSegmentIsActive = false;
            this.loadingIndicator.Location = new Point(193, 204);
            this.loadingIndicator.Name = "loadingIndicator";
            this.loadingIndicator.Size = new Size(30, 30);
            this.loadingIndicator.TabIndex = 5;
            this.loadingIndicator.TransistionSegment = 1;
            // 
            // wvLogin
            // 
            this.wvLogin.CreationProperties = null;
            this.wvLogin.DefaultBackgroundColor = Color.White;
            this.wvLogin.Dock = DockStyle.Fill;
            this.wvLogin.Location = new Point(0, 0);
            this.wvLogin.Name = "wvLogin";
            this.wvLogin.Size = new Size(427, 437);
            this.wvLogin.TabIndex = 1;
            this.wvLogin.ZoomFactor = 1D;
            this.wvLogin.CoreWebView2InitializationCompleted += new EventHandler<CoreWebView2InitializationCompletedEventArgs>(this.wvLogin_CoreWebView2InitializationCompleted);
            this.wvLogin.NavigationCompleted += new EventHandler<CoreWebView2NavigationCompletedEventArgs>(this.wvLogin_NavigationCompleted);
            // 
            // LoginWebRegisterForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 437);
            this.Controls.Add(this.loadingIndicator);
            this.Controls.Add(this.wvLogin);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginWebRegisterForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login to Web System";
            this.Load += new EventHandler(this.LoginEnterpriseForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.wvLogin)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
