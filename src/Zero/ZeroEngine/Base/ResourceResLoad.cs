/*
 * Loader that reads from Unity's Resources folders with Resources.LoadAsync, waiting on the
 * request in a coroutine and passing the resulting asset to the callback.
 */
using System.Collections;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
    // Resource.Load方式加载的资源
    public class ResourceResLoad : BasicResLoad
    {
        public ResourceResLoad()
        {
            _curBRLType = BaseResLoadType.BRLT_ResourceLoad;
        }

        protected override IEnumerator DoLoad(string path, ResManager.SimLoadFinished onLoaded)
        {
            UnityEngine.ResourceRequest rr = UnityEngine.Resources.LoadAsync(path);
            yield return rr;
            // A missing resource gives a null asset, which is passed on without logging, unlike in
            // ABResLoad.
            UnityEngine.Object asset = rr.asset;
            if (onLoaded != null)
            {
                onLoaded(asset);
            }
        }

        protected override IEnumerator DoLoad(string path, ResManager.SimLoadWithParamFinished onLoadedWithParam)
        {
            UnityEngine.ResourceRequest rr = UnityEngine.Resources.LoadAsync(path);
            yield return rr;
            UnityEngine.Object asset = rr.asset;
            if (onLoadedWithParam != null)
            {
                onLoadedWithParam(asset, _param);
            }
        }
    }
}
