/*
 * Loads one AssetBundle through Downloader, either from the update server or from PathHelper's
 * local path, hands its main asset and the WWW to onLoaded, then unloads the bundle. Download
 * errors and bundles without a main asset go to a warning and to onLoadFailed.
 */
using System;
using System.Collections;
using UnityEngine;
using Plugins.Utils;
using Zero.ZeroEngine.Base;
using Object = UnityEngine.Object;
using Logger = Zero.ZeroEngine.Base.Logger;

/// <summary>
/// 简单加载: 用 WWW 读一个 AssetBundle, 取出主资源交给回调后卸载 AssetBundle.
/// 默认读本地资源 (更新过的优先, 见 PathHelper), fromServer 时从更新服务器读
/// </summary>
public class SimpleLoader
{
    public delegate void OnLoaded(Object obj, WWW www);
    public delegate void OnLoadFailed(string msg);

    private static readonly SimpleLoader _instance = new SimpleLoader();
    public static SimpleLoader instance
    {
        get { return _instance; }
    }

    private SimpleLoader() { }

    public IEnumerator Load(string filePath, OnLoaded onLoaded, OnLoadFailed onLoadFailed, Action<float> onProgress = null, bool fromServer = false)
    {
        string url = fromServer ? Global.urlList.updateUrl + "/" + filePath : PathHelper.GetWWWResPath(filePath);
        string error = null;
        // The callbacks only store an error, so download failures and empty bundles are both
        // reported once, after the download finishes.
        yield return Downloader.instance.DownloadFile(url, false, (www) =>
        {
            AssetBundle ab = www.assetBundle;
            Object obj = ab.GetMainAsset();
            if (obj == null)
            {
                error = "no asset in " + url;
            }
            else if (onLoaded != null)
            {
                onLoaded(obj, www);
            }
            if (ab != null)
            {
                // Unload(false) frees the bundle but keeps the loaded asset alive for whoever
                // received it in onLoaded.
                ab.Unload(false);
            }
        }, (realUrl, msg) => error = msg, onProgress);

        if (error != null)
        {
            Logger.Warning("SimpleLoader load {0} failed: {1}", url, error);
            if (onLoadFailed != null)
            {
                onLoadFailed(error);
            }
        }
    }
}
