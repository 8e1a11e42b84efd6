/*
 * Loads an AssetBundle from a path through Unity's WWW inside a coroutine and reports it to a
 * callback. Both DoLoad overloads follow the same flow: wait for the download, take the bundle on
 * success or log the error, invoke the callback if one is given, then dispose the request.
 */
using System.Collections;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
    // 类似AssetBundle这样，需要通过特殊方式（www）读取的数据
    public class ABResLoad : BasicResLoad
    {
        public ABResLoad()
        {
            _curBRLType = BaseResLoadType.BRLT_ABLoad;
        }

        protected override IEnumerator DoLoad(string path, ResManager.SimLoadFinished onLoaded)
        {
            WWW www = new WWW(path);
            yield return www;
            UnityEngine.Object asset = null;
            // error is null only on success; on failure asset stays null and the callback is still
            // invoked with null.
            if (www.error == null)
            {
                asset = www.assetBundle;
            }
            else
            {
                Logger.Error("www load {0} error: {1}", path, www.error);
            }
            if (onLoaded != null)
            {
                onLoaded(asset);
            }
            // Dispose runs after the callback, by which time the bundle has already been taken
            // from the request.
            www.Dispose();
            www = null;
        }

        protected override IEnumerator DoLoad(string path, ResManager.SimLoadWithParamFinished onLoadedWithParam)
        {
            WWW www = new WWW(path);
            yield return www;
            UnityEngine.Object asset = null;
            if (www.error == null)
            {
                asset = www.assetBundle;
            }
            else
            {
                Logger.Error("www load {0} error: {1}", path, www.error);
            }
            if (onLoadedWithParam != null)
            {
                onLoadedWithParam(asset, _param);
            }
            www.Dispose();
            www = null;
        }
    }
}
