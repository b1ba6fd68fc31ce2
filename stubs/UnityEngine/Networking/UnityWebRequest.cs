// Stand-in for UnityEngine.Networking.UnityWebRequest (Unity isn't on this machine): real HTTP through System.Net.Http, file:// read from disk; done when its task ends.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        private static readonly HttpClient s_client = new HttpClient();
        private Task m_task;

        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; } = new DownloadHandlerBuffer();
        /// <summary>
        /// In this stub the timeout is stored but never used, while Unity aborts the request once
        /// that many seconds pass.
        /// </summary>
        public int timeout { get; set; }
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isDone => m_task != null && m_task.IsCompleted;
        public bool isNetworkError { get; private set; }
        public bool isHttpError => responseCode >= 400;

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET");
        public static UnityWebRequest Get(Uri uri) => new UnityWebRequest(uri.AbsoluteUri, "GET");

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            // Each call here starts a new request, while Unity throws an InvalidOperationException
            // when a request is sent a second time.
            m_task = Run();
            return new UnityWebRequestAsyncOperation(this);
        }

        private async Task Run()
        {
            try
            {
                byte[] body;
                var uri = new Uri(url);
                if (uri.IsFile)
                {
                    body = File.ReadAllBytes(uri.LocalPath);
                    responseCode = 200;
                }
                else
                {
                    using (var req = new HttpRequestMessage(new HttpMethod(method), uri))
                    using (var res = await s_client.SendAsync(req).ConfigureAwait(false))
                    {
                        responseCode = (long)res.StatusCode;
                        body = await res.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        if (responseCode >= 400) error = "HTTP/1.1 " + responseCode + " " + res.ReasonPhrase;
                    }
                }
                downloadHandler?.Receive(body);
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = e.Message;
            }
        }

        public void Dispose() { }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }
        public UnityWebRequest webRequest { get; }
        public override bool isDone => webRequest.isDone;
    }

    public class DownloadHandler : IDisposable
    {
        protected byte[] m_data;

        public byte[] data => m_data;
        public string text => m_data == null ? null : Encoding.UTF8.GetString(m_data);
        public bool isDone => m_data != null;

        internal virtual void Receive(byte[] body) { m_data = body; }
        public void Dispose() { }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    // Writes the body to a file.
    public sealed class DownloadHandlerFile : DownloadHandler
    {
        private readonly string m_path;

        public DownloadHandlerFile(string path) { m_path = path; }

        /// <summary>
        /// m_data is never set here, so data stays null and isDone stays false, while in Unity
        /// isDone turns true when the download ends.
        /// </summary>
        internal override void Receive(byte[] body)
        {
            string dir = Path.GetDirectoryName(m_path);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllBytes(m_path, body);
        }
    }
}
