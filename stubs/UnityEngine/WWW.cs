// Stand-in for Unity's WWW: a real, non-blocking HTTP GET/POST (or file:// read) started on construction; yield it to wait.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        private static readonly HttpClient s_Client = new HttpClient();

        private readonly string m_Url;
        private volatile bool m_IsDone;
        private byte[] m_Bytes = new byte[0];
        private string m_Error;
        private long m_Received;
        private long m_Length = -1;
        private Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>();
        private AssetBundle m_AssetBundle;

        public WWW(string url) : this(url, null, (Dictionary<string, string>)null)
        {
        }

        public WWW(string url, WWWForm form) : this(url, form.data, form.headers)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, (Dictionary<string, string>)null)
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            Task.Run(() => Fetch(url, postData, headers));
        }

        private async Task Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = Uri.UnescapeDataString(url.Substring(7));
                    if (File.Exists(path))
                    {
                        m_Bytes = File.ReadAllBytes(path);
                        m_Received = m_Length = m_Bytes.Length;
                    }
                    else if (!path.EndsWith(".assetbundle", StringComparison.OrdinalIgnoreCase))
                    {
                        // Art is not shipped: a missing bundle reads empty and loads as a blank placeholder.
                        m_Error = "Couldn't open file " + path;
                    }
                    return;
                }
                HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                {
                    foreach (KeyValuePair<string, string> h in headers)
                    {
                        if (request.Content != null && h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                        {
                            request.Content.Headers.Remove(h.Key);
                            request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                        else
                        {
                            request.Headers.TryAddWithoutValidation(h.Key, h.Value);
                        }
                    }
                }
                using (HttpResponseMessage response = await s_Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead))
                {
                    Dictionary<string, string> rh = new Dictionary<string, string>();
                    rh["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers)
                    {
                        rh[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                    }
                    foreach (KeyValuePair<string, IEnumerable<string>> h in response.Content.Headers)
                    {
                        rh[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
                    }
                    m_ResponseHeaders = rh;
                    m_Length = response.Content.Headers.ContentLength ?? -1;
                    MemoryStream body = new MemoryStream();
                    using (Stream s = await response.Content.ReadAsStreamAsync())
                    {
                        byte[] buffer = new byte[16384];
                        int n;
                        while ((n = await s.ReadAsync(buffer, 0, buffer.Length)) > 0)
                        {
                            body.Write(buffer, 0, n);
                            m_Received += n;
                        }
                    }
                    m_Bytes = body.ToArray();
                    if ((int)response.StatusCode >= 400)
                    {
                        m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
            finally
            {
                m_IsDone = true;
            }
        }

        public string url
        {
            get { return m_Url; }
        }

        public bool isDone
        {
            get { return m_IsDone; }
        }

        public string error
        {
            get { return m_IsDone ? m_Error : null; }
        }

        public byte[] bytes
        {
            get { return m_IsDone ? m_Bytes : new byte[0]; }
        }

        public int bytesDownloaded
        {
            get { return (int)m_Received; }
        }

        public string text
        {
            get
            {
                if (!m_IsDone)
                {
                    return "";
                }
                string s = Encoding.UTF8.GetString(m_Bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        public float progress
        {
            get
            {
                if (m_IsDone)
                {
                    return 1f;
                }
                return m_Length > 0 ? Mathf.Clamp01((float)m_Received / m_Length) : 0f;
            }
        }

        public Dictionary<string, string> responseHeaders
        {
            get { return m_ResponseHeaders; }
        }

        /// <summary>The downloaded bundle as a blank placeholder named after the url.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (m_AssetBundle == null && m_IsDone && m_Error == null)
                {
                    m_AssetBundle = new AssetBundle();
                    m_AssetBundle.name = Path.GetFileNameWithoutExtension(m_Url);
                }
                return m_AssetBundle;
            }
        }

        public Texture2D texture
        {
            get
            {
                // The texture is always a new blank 2x2 one named after the url, and the
                // downloaded bytes are ignored, unlike Unity, which decodes a downloaded PNG or
                // JPG image.
                Texture2D t = new Texture2D(2, 2);
                t.name = Path.GetFileNameWithoutExtension(m_Url);
                return t;
            }
        }

        /// <summary>
        /// Disposing does nothing in this stub, so a running download carries on, unlike Unity,
        /// which aborts the request and frees its resources.
        /// </summary>
        public void Dispose()
        {
        }

        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            // The version is ignored and nothing is cached, so every call downloads afresh, unlike
            // Unity, which keeps bundles in its cache by version.
            return new WWW(url);
        }

        public static string EscapeURL(string s)
        {
            return Uri.EscapeDataString(s).Replace("%20", "+");
        }
    }

    public class WWWForm
    {
        private readonly StringBuilder m_Body = new StringBuilder();
        private readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();

        public WWWForm()
        {
            m_Headers["Content-Type"] = "application/x-www-form-urlencoded";
        }

        public void AddField(string fieldName, string value)
        {
            if (m_Body.Length > 0)
            {
                m_Body.Append('&');
            }
            m_Body.Append(WWW.EscapeURL(fieldName)).Append('=').Append(WWW.EscapeURL(value ?? ""));
        }

        public Dictionary<string, string> headers
        {
            get { return m_Headers; }
        }

        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(m_Body.ToString()); }
        }
    }
}
