using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace TORLATIX.ValvaRia.WebIntegration.WebApi
{
    /// <summary>
    /// JSON over HTTP to the cloud service's base URL, with the signed-in user's token. A call that
    /// fails throws WebApiException with the server's message.
    /// </summary>
    internal static class WebApiClient
    {
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromMinutes(10) };

        public static T Get<T>(string path) => Read<T>(Send(HttpMethod.Get, path, null));

        public static T Post<T>(string path, object body) => Read<T>(Send(HttpMethod.Post, path, Json(body)));

        public static T Put<T>(string path, object body) => Read<T>(Send(HttpMethod.Put, path, Json(body)));

        public static T Delete<T>(string path) => Read<T>(Send(HttpMethod.Delete, path, null));

        public static byte[] GetBytes(string path) => Send(HttpMethod.Get, path, null);

        /// <summary>Sends raw bytes, such as a file's content.</summary>
        public static T PostBytes<T>(string path, byte[] content)
        {
            var body = new ByteArrayContent(content);
            body.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return Read<T>(Send(HttpMethod.Post, path, body));
        }

        /// <summary>An address on the cloud service, for a path relative to its base URL.</summary>
        public static string Url(string path) => WebConnector.Instance.WebBaseUrl.TrimEnd('/') + "/" + path.TrimStart('/');

        private static HttpContent Json(object body) =>
            new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

        private static T Read<T>(byte[] body) =>
            body.Length == 0 ? default : JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(body));

        private static byte[] Send(HttpMethod method, string path, HttpContent content)
        {
            var request = new HttpRequestMessage(method, Url(path)) { Content = content };
            var token = WebConnector.Instance.Token;
            if (token != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            // Off the caller's synchronization context: a UI thread that waits here must not be asked to finish the call.
            HttpResponseMessage response;
            try
            {
                response = Task.Run(() => Http.SendAsync(request)).GetAwaiter().GetResult();
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is IOException || e is WebException)
            {
                throw new WebApiException(e.Message);
            }
            var bytes = Task.Run(() => response.Content.ReadAsByteArrayAsync()).GetAwaiter().GetResult();
            if (!response.IsSuccessStatusCode)
            {
                string message = response.ReasonPhrase;
                try
                {
                    message = JsonConvert.DeserializeAnonymousType(Encoding.UTF8.GetString(bytes), new { message = "" })?.message ?? message;
                }
                catch (JsonException)
                {
                }
                throw new WebApiException(message);
            }
            return bytes;
        }

    }

    /// <summary>A call to the cloud service that failed, with the server's message.</summary>
    public class WebApiException : Exception
    {
        public WebApiException(string message) : base(message)
        {
        }
    }
}
