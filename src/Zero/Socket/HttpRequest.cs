/*
 * Starts a coroutine download of the given path through Downloader, passing the WWW result or the
 * failure details to the supplied callbacks.
 */
using Plugins;
using Plugins.Managers;
using Plugins.Utils;
using System;
using UnityEngine;

namespace Zero.Socket
{
    public class HttpRequest
    {
        public static HttpRequest Instance = new HttpRequest();
        public void RequestByUrl(string path, Action<WWW> onDownloaded, Action<string, string> onDownloadFailed)
        {
            CoroutineManager.StartCoroutine(Downloader.instance.DownloadFile(path, false, onDownloaded, onDownloadFailed, null), true);
        }

    }
}
