// Stand-in for UnityEngine.WWW: a real HTTP GET. The host lets each request finish before the next
// frame, so a routine that yields a WWW resumes one frame later, as on a fast network.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        /// <summary>
        /// Requests here fail after ten seconds, while Unity's WWW sets no timeout of its own.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        static readonly List<Task> pending = new List<Task>();
        readonly Task task;
        byte[] data;
        string failure;

        public WWW(string url)
        {
            this.url = url;
            task = Fetch();
            lock (pending)
            {
                pending.Add(task);
            }
        }

        async Task Fetch()
        {
            try
            {
                HttpResponseMessage response = await client.GetAsync(url);
                data = await response.Content.ReadAsByteArrayAsync();
                if (!response.IsSuccessStatusCode)
                {
                    failure = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                failure = e.Message;
            }
        }

        internal static void WaitPending()
        {
            Task[] tasks;
            lock (pending)
            {
                tasks = pending.ToArray();
                pending.Clear();
            }
            Task.WaitAll(tasks, TimeSpan.FromSeconds(15));
        }

        public string url { get; }
        public bool isDone { get { return task.IsCompleted; } }
        public string error { get { return isDone ? failure : null; } }
        public byte[] bytes { get { return data ?? new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public Texture2D texture
        {
            get
            {
                var texture = new Texture2D(1, 1);
                texture.LoadImage(bytes);
                return texture;
            }
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, whose Dispose aborts a download still in
        /// progress; here the request keeps running.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
