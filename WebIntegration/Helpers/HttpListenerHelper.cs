/*
 * Serves local HTTP requests on a loopback port found by briefly binding a TcpListener to port 0.
 * It tries up to five times, and a listener that fails to start counts as one attempt. Once
 * started, it pumps requests on a background task and hands each to the callback. The caller owns
 * the returned HttpListener, and stopping or closing it ends the pump. When all five attempts
 * fail, the result is the default: IsSuccess false, Port 0 and no listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace TORLATIX.ValvaRia.WebIntegration.Helpers
{
    /// <summary>A small web server on a free port of localhost, for pages the browser is sent back to.</summary>
    public static class HttpListenerHelper
    {
        public struct BuildResult
        {
            public bool IsSuccess { get; set; }

            public int Port { get; set; }

            public HttpListener HttpListener { get; set; }
        }

        /// <summary>Starts a listener and hands each request to onRequest until the listener stops.</summary>
        public static Task<BuildResult> BuildLocalhostHttpListener(Func<HttpListenerContext, Task> onRequest)
        {
            for (int attempt = 0; attempt < 5; attempt++)
            {
                var listener = new HttpListener();
                // The port is only known to be free while probed; another process may take it
                // before Start, and that failure leads to the next attempt.
                int port = FreePort();
                listener.Prefixes.Add($"http://localhost:{port}/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException)
                {
                    continue;
                }
                Task.Run(() => Listen(listener, onRequest));
                return Task.FromResult(new BuildResult { IsSuccess = true, Port = port, HttpListener = listener });
            }
            return Task.FromResult(default(BuildResult));
        }

        private static async Task Listen(HttpListener listener, Func<HttpListenerContext, Task> onRequest)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    // Stopping or closing the listener makes GetContextAsync throw one of these,
                    // which ends the loop without an error.
                    return;
                }
                // Not awaited, so the next request is accepted while a handler still runs; the
                // handler's exceptions are not observed here.
                _ = onRequest(context);
            }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
