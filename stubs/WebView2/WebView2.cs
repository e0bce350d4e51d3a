// Stand-in for the embedded WebView2 browser: navigating is an HTTP GET that follows redirects; it runs no script.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>
    /// Shows a page's text. Source keeps the final address, fragment included. A fragment is never
    /// sent over HTTP, so the request carries it in the X-Fragment header for the stand-in server.
    /// </summary>
    public class WebView2 : Control, ISupportInitialize
    {
        private static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        private Uri source;
        private int navigation;

        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public Color DefaultBackgroundColor { get => BackColor; set => BackColor = value; }

        public double ZoomFactor { get; set; } = 1;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Uri Source
        {
            get => source;
            set
            {
                source = value;
                Navigate(value);
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            // Creates the core and raises CoreWebView2InitializationCompleted before returning a
            // finished task, while WebView2 starts a browser process and raises the event only
            // once that is ready.
            CoreWebView2 = CoreWebView2 ?? new CoreWebView2(environment ?? new CoreWebView2Environment());
            CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs());
            return Task.CompletedTask;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private async void Navigate(Uri address)
        {
            int current = ++navigation;
            string text;
            try
            {
                (address, text) = await Task.Run(() => Get(address));
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is WebException)
            {
                text = e.Message;
            }
            if (current != navigation || IsDisposed) return;
            source = address;
            Text = text;
            Invalidate();
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
        }

        private static (Uri, string) Get(Uri address)
        {
            for (int hop = 0; ; hop++)
            {
                var request = new HttpRequestMessage(HttpMethod.Get, address);
                request.Headers.Add("X-Fragment", address.Fragment);
                using (var response = Http.SendAsync(request).GetAwaiter().GetResult())
                {
                    var location = response.Headers.Location;
                    if ((int)response.StatusCode / 100 != 3 || location == null || hop == 10)
                    {
                        var html = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        return (address, Regex.Replace(Regex.Replace(html, "<[^>]*>", " "), @"\s+", " ").Trim());
                    }
                    var next = new Uri(address, location);
                    // A redirect without a fragment keeps the current one.
                    address = next.Fragment == "" && address.Fragment != "" ? new Uri(next.GetLeftPart(UriPartial.Query) + address.Fragment) : next;
                }
            }
        }

        /// <summary>
        /// Draws only the page's text with its tags stripped; ZoomFactor is never used here,
        /// whereas WebView2 renders the page at that zoom.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }
    }
}
