// Stand-in for Unity's WWW: reads file:// URLs from disk and fetches http:// ones in the background; a coroutine yielding it waits until it is done.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        readonly string m_Url;
        readonly object m_Lock = new object();
        volatile bool m_Done;
        float m_Progress;
        byte[] m_Bytes;
        string m_Error;
        string m_Folder;
        AssetBundle m_Bundle;
        bool m_Disposed;

        /// Downloads not yet done: while there are any, the player loop keeps to the wall clock.
        static int s_InFlight;
        internal static bool Downloading { get { return s_InFlight > 0; } }

        public WWW(string url) : this(url, null) { }
        public WWW(string url, byte[] postData)
        {
            m_Url = url;
            // A local file is read at once, so runs do not depend on thread timing; a download runs
            // in the background.
            if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) Fetch(postData);
            else
            {
                Interlocked.Increment(ref s_InFlight);
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    Fetch(postData);
                    Interlocked.Decrement(ref s_InFlight);
                });
            }
        }

        public string url { get { return m_Url; } }
        public bool isDone { get { return m_Done; } }
        public float progress { get { lock (m_Lock) return m_Done ? 1f : m_Progress; } }
        public string error { get { return m_Done ? m_Error : null; } }
        public byte[] bytes { get { return m_Done && m_Bytes != null ? m_Bytes : new byte[0]; } }
        public string text { get { return TextAsset.Decode(bytes); } }

        /// The bundle of a "<path>.assetbundle" folder URL, or of a zipped folder fetched as a file,
        /// made once; null (with an error logged) otherwise.
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_Done || m_Disposed) return null;
                if (m_Bundle == null && m_Folder != null) m_Bundle = new AssetBundle(m_Folder);
                if (m_Bundle == null && m_Bytes != null && m_Bytes.Length > 4 && m_Bytes[0] == 'P' && m_Bytes[1] == 'K' && m_Bytes[2] == 3 && m_Bytes[3] == 4)
                {
                    string path = m_Url.Split('?')[0];
                    m_Bundle = new AssetBundle(path.Substring(path.LastIndexOf('/') + 1), m_Bytes);
                }
                if (m_Bundle == null) Debug.LogError("The AssetBundle '" + m_Url + "' can't be loaded because it is not a bundle folder.");
                return m_Bundle;
            }
        }

        /// <summary>
        /// This only sets the flag that makes assetBundle give null. A running download goes on and
        /// bytes stay readable, unlike Unity, where Dispose stops the download.
        /// </summary>
        public void Dispose()
        {
            m_Disposed = true;
        }

        void Fetch(byte[] postData)
        {
            byte[] data = null;
            string err = null;
            string folder = null;
            try
            {
                if (m_Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = Uri.UnescapeDataString(m_Url.Substring(7));
                    if (Directory.Exists(path)) folder = path;
                    else data = File.ReadAllBytes(path);
                }
                else
                {
                    data = Http(new Uri(m_Url), postData, out err);
                }
            }
            catch (Exception e)
            {
                err = e is FileNotFoundException || e is DirectoryNotFoundException ? "Couldn't open file " + m_Url : e.Message;
            }
            lock (m_Lock)
            {
                m_Bytes = data;
                m_Error = err;
                m_Folder = folder;
            }
            m_Done = true;
        }

        byte[] Http(Uri uri, byte[] postData, out string err)
        {
            err = null;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
            req.Timeout = 30000;
            if (postData != null)
            {
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                using (Stream s = req.GetRequestStream()) s.Write(postData, 0, postData.Length);
            }
            HttpWebResponse resp;
            try
            {
                resp = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException e)
            {
                resp = e.Response as HttpWebResponse;
                if (resp == null) throw;
                err = (int)resp.StatusCode + " " + resp.StatusDescription;
            }
            using (resp)
            using (Stream s = resp.GetResponseStream())
            {
                MemoryStream ms = new MemoryStream();
                byte[] buf = new byte[16384];
                long total = resp.ContentLength;
                int n;
                while ((n = s.Read(buf, 0, buf.Length)) > 0)
                {
                    ms.Write(buf, 0, n);
                    if (total > 0)
                    {
                        lock (m_Lock) m_Progress = (float)ms.Length / total;
                    }
                }
                return ms.ToArray();
            }
        }
    }
}
