// Stand-in for the company's cloud web service: a small working replacement on HttpListener.
// State lives in memory; uploaded files go under the data folder. Each area of the service adds
// its routes in its own file, as a part of this class with a method named Map<Area>().
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public partial class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<Route> routes = new List<Route>();
        private Thread thread;

        /// <summary>Guards every piece of state; handlers run one at a time.</summary>
        public readonly object Sync = new object();

        public string Url { get; }
        public string DataDir { get; }

        public Server(string url, string dataDir)
        {
            Url = url.EndsWith("/") ? url : url + "/";
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            foreach (var map in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                         .Where(m => m.Name.StartsWith("Map") && m.GetParameters().Length == 0).OrderBy(m => m.Name))
            {
                map.Invoke(this, null);
            }
            listener.Prefixes.Add(Url);
        }

        /// <summary>Starts a server on a free port of 127.0.0.1.</summary>
        public static Server StartOnFreePort(string dataDir)
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return new Server($"http://127.0.0.1:{port}/", dataDir).Start();
        }

        public Server Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "CloudServer" };
            thread.Start();
            return this;
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        /// <summary>Adds a route. The pattern is a path without the leading slash; {name} matches one segment, {*name} the rest.</summary>
        protected void Map(string method, string pattern, Func<Request, object> handler)
        {
            var regex = "^" + Regex.Replace(Regex.Escape(pattern).Replace("\\{", "{"), @"\{(\*?)(\w+)}",
                m => m.Groups[1].Value == "*" ? $"(?<{m.Groups[2].Value}>.*)" : $"(?<{m.Groups[2].Value}>[^/]+)") + "/?$";
            routes.Add(new Route { Method = method, Pattern = new Regex(regex, RegexOptions.IgnoreCase), Handler = handler });
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var path = context.Request.Url.AbsolutePath.TrimStart('/');
                Reply reply = null;
                foreach (var route in routes)
                {
                    var match = route.Pattern.Match(path);
                    if (!match.Success || !string.Equals(route.Method, context.Request.HttpMethod, StringComparison.OrdinalIgnoreCase)) continue;
                    var request = new Request(context.Request, match);
                    object result;
                    lock (Sync)
                    {
                        result = route.Handler(request);
                    }
                    reply = result as Reply ?? Reply.Json(result);
                    break;
                }
                (reply ?? Reply.Error(404, "No such route: " + path)).Write(response);
            }
            catch (HttpError e)
            {
                Reply.Error(e.Status, e.Message).Write(response);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                Reply.Error(500, e.Message).Write(response);
            }
        }

        private class Route
        {
            public string Method;
            public Regex Pattern;
            public Func<Request, object> Handler;
        }
    }

    /// <summary>An answer other than plain JSON: a status, bytes, or a redirect.</summary>
    public class Reply
    {
        public int Status = 200;
        public byte[] Body = new byte[0];
        public string ContentType = "application/json";
        public string Location;

        public static Reply Json(object value, int status = 200) =>
            new Reply { Status = status, Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)) };

        public static Reply Error(int status, string message) => Json(new { message }, status);

        public static Reply Bytes(byte[] body, string contentType = "application/octet-stream") =>
            new Reply { Body = body, ContentType = contentType };

        public static Reply Html(string html) => new Reply { Body = Encoding.UTF8.GetBytes(html), ContentType = "text/html" };

        public static Reply Redirect(string location) => new Reply { Status = 302, Location = location };

        public void Write(HttpListenerResponse response)
        {
            try
            {
                response.StatusCode = Status;
                response.ContentType = ContentType;
                if (Location != null) response.RedirectLocation = Location;
                response.ContentLength64 = Body.Length;
                response.OutputStream.Write(Body, 0, Body.Length);
                response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }
    }

    public class HttpError : Exception
    {
        public int Status { get; }

        public HttpError(int status, string message) : base(message) { Status = status; }
    }

    public class Request
    {
        private readonly Match match;

        public HttpListenerRequest Raw { get; }
        public byte[] Body { get; }
        public NameValueCollection Query { get; }

        public Request(HttpListenerRequest raw, Match match)
        {
            this.match = match;
            Raw = raw;
            Query = HttpUtility.ParseQueryString(raw.Url.Query);
            using (var memory = new MemoryStream())
            {
                raw.InputStream.CopyTo(memory);
                Body = memory.ToArray();
            }
        }

        /// <summary>A value from the route pattern, else from the query string.</summary>
        public string this[string name] => match.Groups[name].Success ? Uri.UnescapeDataString(match.Groups[name].Value) : Query[name];

        public string Text => Encoding.UTF8.GetString(Body);

        public T Json<T>() => JsonConvert.DeserializeObject<T>(Text);

        public JObject JsonObject => Body.Length == 0 ? new JObject() : JObject.Parse(Text);

        /// <summary>The bearer token of the request, or null.</summary>
        public string Token
        {
            get
            {
                var header = Raw.Headers["Authorization"];
                return header != null && header.StartsWith("Bearer ") ? header.Substring(7) : null;
            }
        }
    }
}
