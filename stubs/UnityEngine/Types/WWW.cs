// Stand-in for the Unity engine: WWW and WWWForm, real HTTP requests through one HttpClient (which honours HTTP_PROXY) run on a background task (plain working replacement, not the engine).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        private readonly List<(string name, byte[] data, string fileName, string mimeType)> files = new List<(string, byte[], string, string)>();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
        {
            files.Add((fieldName, contents ?? new byte[0], fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
        }

        // URL-encoded fields, or multipart when binary data was added.
        internal HttpContent ToContent()
        {
            if (files.Count == 0)
            {
                return new FormUrlEncodedContent(fields);
            }
            MultipartFormDataContent content = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in fields)
            {
                content.Add(new StringContent(field.Value, Encoding.UTF8), field.Key);
            }
            foreach ((string name, byte[] data, string fileName, string mimeType) file in files)
            {
                ByteArrayContent part = new ByteArrayContent(file.data);
                part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(file.mimeType);
                content.Add(part, file.name, file.fileName);
            }
            return content;
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private static readonly List<Task> pending = new List<Task>();

        private readonly string m_Url;
        private volatile bool m_Done;
        private byte[] m_Bytes = new byte[0];
        private string m_Error;
        private AssetBundle m_AssetBundle;

        public WWW(string url) : this(url, (HttpContent)null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form != null ? form.ToContent() : null)
        {
        }

        private WWW(string url, HttpContent body)
        {
            m_Url = url;
            Task task = Task.Run(() => Send(body));
            lock (pending)
            {
                pending.RemoveAll(t => t.IsCompleted);
                pending.Add(task);
            }
        }

        private async Task Send(HttpContent body)
        {
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, m_Url))
                {
                    request.Content = body;
                    using (HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false))
                    {
                        m_Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        if (!response.IsSuccessStatusCode)
                        {
                            m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
            finally
            {
                m_Done = true;
            }
        }

        // Lets the engine hold a frame until the requests under way have their replies (or the time is up).
        internal static void WaitForRequests(int millisecondsTimeout)
        {
            Task[] tasks;
            lock (pending)
            {
                tasks = pending.ToArray();
                pending.Clear();
            }
            if (tasks.Length > 0)
            {
                Task.WaitAll(tasks, millisecondsTimeout);
            }
        }

        public override bool keepWaiting { get { return !m_Done; } }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_Done; } }
        /// <summary>
        /// This stub gives only 0 before the reply and 1 after it; Unity reports the fraction
        /// downloaded so far.
        /// </summary>
        public float progress { get { return m_Done ? 1f : 0f; } }

        // Null until the request ends, then null on success and the message on failure.
        public string error { get { return m_Done ? m_Error : null; } }
        public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }
        public string text { get { return m_Done ? Encoding.UTF8.GetString(m_Bytes) : string.Empty; } }

        public AssetBundle assetBundle
        {
            get
            {
                if (m_AssetBundle == null && m_Done && m_Error == null)
                {
                    m_AssetBundle = AssetBundle.LoadFromMemory(m_Bytes);
                }
                return m_AssetBundle;
            }
        }

        /// <summary>
        /// Does nothing in this stub; Unity's Dispose ends the request and frees what it holds.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
