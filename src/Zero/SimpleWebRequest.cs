/*
 * Both public calls build an HttpRequestMessage and pass it to Send. Send adds the headers, starts
 * Fetch on the one shared HttpClient and hands the running task to the WaitFor coroutine, which
 * waits for it and then calls back. Fetch turns every exception into code 0 and empty text, so the
 * task always completes with a result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

namespace Zero
{
    /// <summary>
    /// Plain HTTP text requests; the callback runs on the main thread, in a frame after the answer.
    /// HttpGetText gives 0 and the text on success, else -1; sendPostRequest gives the HTTP status code.
    /// </summary>
    public static class SimpleWebRequest
    {
        private static readonly HttpClient s_client = new HttpClient();

        public static void HttpGetText(string url, Action<int, string> callback, Dictionary<string, string> headers = null)
        {
            // The status is mapped here: 200 to 299 gives 0, and any other code, including 0 from
            // a failed send, gives -1. The text is passed on as it came, so a 404 still delivers
            // its body.
            Send(new HttpRequestMessage(HttpMethod.Get, url), headers, (code, text) => callback?.Invoke(code >= 200 && code < 300 ? 0 : -1, text));
        }

        public static void sendPostRequest(string url, string body, string contentType, Action<int, string> callback, Dictionary<string, string> headers = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Content = new StringContent(body ?? "", Encoding.UTF8, string.IsNullOrEmpty(contentType) ? "application/json" : contentType);
            Send(request, headers, callback);
        }

        private static void Send(HttpRequestMessage request, Dictionary<string, string> headers, Action<int, string> callback)
        {
            if (headers != null)
            {
                foreach (var pair in headers)
                {
                    // These go on the request headers only. Content headers such as Content-Type
                    // are refused by that collection and dropped without error, so the content
                    // type must come through contentType.
                    request.Headers.TryAddWithoutValidation(pair.Key, pair.Value);
                }
            }
            Task<(int, string)> task = Fetch(request);
            ILBridge.Ins.StartCoroutine(null, WaitFor(task, callback));
        }

        private static async Task<(int, string)> Fetch(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await s_client.SendAsync(request).ConfigureAwait(false))
                {
                    return ((int)response.StatusCode, await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("SimpleWebRequest " + request.RequestUri + ": " + e.Message);
                return (0, "");
            }
        }

        private static IEnumerator WaitFor(Task<(int, string)> task, Action<int, string> callback)
        {
            yield return new WaitUntil(() => task.IsCompleted);
            callback?.Invoke(task.Result.Item1, task.Result.Item2);
        }
    }
}
