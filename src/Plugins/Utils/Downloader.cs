/*
 * Downloads one URL with WWW as a coroutine and reports progress every frame until it is done. It
 * then hands the WWW to onDownloaded, or hands the requested URL and the error to onFailed.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Plugins.Utils
{
    /// <summary>
    /// 下载器: 用 WWW 下载一个 URL, 报告进度, 成功交出 WWW, 失败交出实际请求的 URL 和错误
    /// </summary>
    public class Downloader
    {
        private static readonly Downloader _instance = new Downloader();
        public static Downloader instance
        {
            get { return _instance; }
        }

        private Downloader() { }

        /// <param name="noCache">为 true 时在 URL 后加时间戳, 绕过缓存</param>
        public IEnumerator DownloadFile(string url, bool noCache, Action<WWW> onDownloaded, Action<string, string> onFailed, Action<float> onProgress)
        {
            string realUrl = url;
            if (noCache)
            {
                // A URL that already has a query gets '&t=<ticks>', and a bare URL gets
                // '?t=<ticks>', so 'a.ab?v=1' becomes 'a.ab?v=1&t=…'.
                realUrl += (url.IndexOf('?') < 0 ? "?" : "&") + "t=" + DateTime.Now.Ticks;
            }
            WWW www = new WWW(realUrl);
            while (!www.isDone)
            {
                if (onProgress != null)
                {
                    onProgress(www.progress);
                }
                yield return null;
            }

            if (string.IsNullOrEmpty(www.error))
            {
                if (onProgress != null)
                {
                    // Progress is forced to 1 only on success.
                    onProgress(1f);
                }
                if (onDownloaded != null)
                {
                    onDownloaded(www);
                }
            }
            else if (onFailed != null)
            {
                onFailed(realUrl, www.error);
            }
            // The WWW is disposed right after onDownloaded returns, so callbacks must finish
            // reading it before they return.
            www.Dispose();
        }
    }
}
