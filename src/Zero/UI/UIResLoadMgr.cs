/*
 * Loads UI prefabs by url through ResManager, keeps the first finished load of each url in a
 * dictionary, and hands callers newly instantiated copies. A cache hit adds a reference and calls
 * back at once. A miss starts an asynchronous load whose finish handler fills the cache and then
 * instantiates. DestoryGameObject undoes one copy by releasing one reference and dropping the
 * entry once the count reaches zero, and ReleaseAllRes releases one reference per entry before
 * emptying the cache.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zero.ZeroEngine.Base;

namespace Zero.UI {
    public class UIResLoadMgr {

        /// <summary>
        /// Receives the newly instantiated copy, not the cached prefab itself.
        /// </summary>
        public delegate void UILoadFinished(GameObject go);

        /// <summary>
        /// Passed to ResManager as the load's param; the finish handler reads only its url back and
        /// takes the callback from its own closure.
        /// </summary>
        public class CacheInfo
        {
            public string url;
            public UILoadFinished callback;
        }

        public class CacheLoadInfo
        {
            public string url;
            public LoadResult loadItem;
        }

        /// <summary>
        /// Keyed by url; each entry holds the LoadResult whose item carries the reference count
        /// shared by all copies of that url.
        /// </summary>
        private Dictionary<string, CacheLoadInfo> cachedResDict = new Dictionary<string, CacheLoadInfo>();

        static private UIResLoadMgr instance = new UIResLoadMgr();
        static public UIResLoadMgr Instance
        {
            get
            {
                if (instance != null)
                    return instance;
                return instance;
            }
        }

        /// <summary>
        /// Takes the delegate returned by LoadUIGameObject; a null callback, which a cache hit
        /// returns, does nothing.
        /// </summary>
        public void CancelLoadUIGameObject(string url, ResManager.LoadFinished callback)
        {
            if ( string.IsNullOrEmpty(url) )
            {
                Zero.ZeroEngine.Base.Logger.Error("CancelLoadUIGameObject url is  null");
                return;
            }

            if (callback != null)
                ResManager.Instance.CancelLoadRes(url, callback);
        }

        /// <summary>
        /// Returns the finish delegate only for a pending load, so the caller can cancel it.
        /// Returns null on an empty url or a cache hit, when the callback has already run
        /// synchronously.
        /// </summary>
        public ResManager.LoadFinished LoadUIGameObject(string url, UILoadFinished callback)
        {
            if (string.IsNullOrEmpty(url))
            {
                Zero.ZeroEngine.Base.Logger.Error("CancelLoadUIGameObject url is  null");
                return null;
            }

            CacheLoadInfo cloadInfo;
            if( cachedResDict.TryGetValue(url, out cloadInfo) )
            {
                // One AddRef per copy handed out, matched by one ReleaseRef in DestoryGameObject.
                cloadInfo.loadItem.item.AddRef();
                GameObject go = GameObject.Instantiate(cloadInfo.loadItem.item.res as GameObject);
                if (callback != null)
                    callback(go);
                
                return null;
            }

            CacheInfo loadCacheInfo = new CacheInfo();
            loadCacheInfo.url = url;
            loadCacheInfo.callback = callback;
            ResManager.LoadFinished loadFinished = (LoadResult result) =>
            {
                if (result.item != null)
                {
                    Zero.ZeroEngine.Base.Logger.Assert(result.param != null);
                    Zero.UI.UIResLoadMgr.CacheInfo data = result.param as Zero.UI.UIResLoadMgr.CacheInfo;
                    CacheLoadInfo loadInfo;
                    // Several loads of the same url can be pending together. The first to finish
                    // becomes the cached entry; each later one's result already holds the
                    // reference of its copy.
                    if ( cachedResDict.TryGetValue(url, out loadInfo) )
                    {
                    }
                    else
                    {
                        loadInfo = new CacheLoadInfo();
                        loadInfo.url = data.url;
                        loadInfo.loadItem = result;
                        cachedResDict.Add(url, loadInfo);
                    }
                    // Every finisher instantiates from the cached entry, so a later duplicate load
                    // still yields a copy of the first finished prefab.
                    GameObject go = GameObject.Instantiate(loadInfo.loadItem.item.res as GameObject);
                    if (callback != null)
                        callback(go);
                }
                else
                    Zero.ZeroEngine.Base.Logger.Error("LoadUIGameObject result.item is null");
            };
            ResManager.Instance.LoadRes(url, loadFinished, loadCacheInfo, LoadPriority.Normal);
            return loadFinished;
        }

        //销毁gameObject，并且自动判断引用计数。
        public void DestoryGameObject( string url, GameObject go)
        {
            if (go == null)
            {
                Zero.ZeroEngine.Base.Logger.Error("DestoryGameObject url:{0}, go is null", url);
                return;
            }

            if (string.IsNullOrEmpty(url))
            {
                Zero.ZeroEngine.Base.Logger.Error("DestoryGameObject url is  null or empty, force destroy");
                GameObject.DestroyImmediate(go);
                return;
            }
            CacheLoadInfo cloadInfo;
            // Once refCount falls to zero or below, the entry is removed, so the next
            // LoadUIGameObject for that url goes back through ResManager.
            if (cachedResDict.TryGetValue(url, out cloadInfo))
            {
                cloadInfo.loadItem.item.ReleaseRef();
                if (cloadInfo.loadItem.item.refCount <= 0)
                    cachedResDict.Remove(url);
            }
            else
            {
                Zero.ZeroEngine.Base.Logger.Error("DestoryGameObject url:{0} not exsit", url);
            }
				
            // The object is destroyed even when its url was not cached, but no reference is
            // released in that case.
            GameObject.DestroyImmediate(go);
        }

        public void ReleaseAllRes()
        {
            // Releases only one reference per url, so copies that are still alive leave a positive
            // count, which is logged as a leak.
            foreach (KeyValuePair<string, CacheLoadInfo> kvp in cachedResDict)
            {
                CacheLoadInfo loadInfo = kvp.Value;
                loadInfo.loadItem.item.ReleaseRef();
                if (loadInfo.loadItem.item.refCount > 0)
                    Zero.ZeroEngine.Base.Logger.Error("加载的资源存在泄漏{0},refCount", loadInfo.url, loadInfo.loadItem.item.refCount);
            }

            // Entries are dropped even when their count stayed positive.
            cachedResDict.Clear();
        }
    }
}
