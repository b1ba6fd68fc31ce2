// Stand-in for UnityHTTP (not on this machine): Request.Send makes the real HTTP request with System.Net.Http; the callback runs on the frame step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityHTTP
{
    public class Response
    {
        public Response(int status, byte[] bytes) { this.status = status; this.bytes = bytes; }
        public int status { get; }
        public byte[] bytes { get; }
        public string Text => Encoding.UTF8.GetString(bytes);
    }

    public class Request
    {
        private static readonly HttpClient s_client = new HttpClient();
        private readonly Hashtable m_data;

        public Request(string method, string uri) { this.method = method; this.uri = new Uri(uri); }
        public Request(string method, string uri, Hashtable data) : this(method, uri) { m_data = data; }

        public string method { get; }
        public Uri uri { get; }
        public bool synchronous { get; set; }
        public Response response { get; private set; }
        public Exception exception { get; private set; }
        public bool isDone { get; private set; }

        public void Send(Action<Request> callback)
        {
            if (synchronous)
            {
                Fetch().GetAwaiter().GetResult();
                callback?.Invoke(this);
                return;
            }
            Task.Run(Fetch).ContinueWith(_ => UnityEngine.EngineLoop.Post(() => callback?.Invoke(this)));
        }

        // On failure the callback still runs, with an empty response and the exception kept.
        private async Task Fetch()
        {
            try
            {
                using (var req = new HttpRequestMessage(new HttpMethod(method.ToUpperInvariant()), uri))
                {
                    if (m_data != null)
                    {
                        var dict = new Dictionary<string, object>();
                        foreach (DictionaryEntry e in m_data) dict[e.Key.ToString()] = e.Value;
                        req.Content = new StringContent(JsonSerializer.Serialize(dict), Encoding.UTF8, "application/json");
                    }
                    using (var res = await s_client.SendAsync(req).ConfigureAwait(false))
                        response = new Response((int)res.StatusCode, await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                }
            }
            catch (Exception e)
            {
                exception = e;
                response = new Response(0, new byte[0]);
                UnityEngine.Debug.LogWarning("UnityHTTP " + uri + ": " + e.Message);
            }
            isDone = true;
        }
    }
}
