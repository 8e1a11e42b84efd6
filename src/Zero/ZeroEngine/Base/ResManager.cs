/*
 * Front end of the resource system, created lazily as a singleton. The Sim* methods bypass caching
 * and reference counting: they pick a loader from ResLoadConfig, start it and adapt its raw result
 * for the caller. PreLoadRes and LoadRes instead build a LoadParam for the op-task dispatcher, and
 * Update must be called regularly to drive the do-task dispatcher and the cache pool. DelRes and
 * GetRes work on items held in the cache pool.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
// ResManager 资源管理器  KEY: ResPath
public class ResManager
{

    private ResDepender     _resDepender;       // resItem 管理依赖操作 
    private LoadTaskBatch   _loadTaskBatch;     // 加载任务队列（plus 缓存）
    private ResCachePool    _cachePool;         // resItem 缓存池子「读取资源」
    private OpTaskDispatcher _opTaskDispatcher; // elem task生成

    private DoTaskDispatcher _doTaskDispatcher; // 缓存池 生成 + 资源加载器
    
    // 异步加载、简单加载，完成后的回调
    public delegate void LoadFinished(LoadResult result);
    public delegate void LoadFinishedRI(ResItem resItem);
    public delegate void LoadFinishedRIP(ResItem resItem, object param);
    public delegate void LoadProgress(float progress);

    // 仅加载引擎单个资源,加载完成后获取AssetBundle中的第一个资源
    public delegate void SimLoadFinished(UnityEngine.Object asset);
    public delegate void SimLoadWithParamFinished(UnityEngine.Object asset, object param);
    // 仅加载引擎多个资源。加载完成后
    public delegate void SimMultiLoadFinished(UnityEngine.Object[] assets);
    // 仅加载AssetBundle,加载完成后
    public delegate void SimABLoadFinished(UnityEngine.Object asset, AssetBundle ab);

    private ResManager()
    {
        _resDepender = new ResDepender();
        _loadTaskBatch = new LoadTaskBatch();
        _cachePool = new ResCachePool();
        // Both dispatchers receive the same task batch and cache pool instances, so they operate
        // on shared queues and cached items.
        _opTaskDispatcher = new OpTaskDispatcher(_resDepender, _loadTaskBatch, _cachePool);
        _doTaskDispatcher = new DoTaskDispatcher(_loadTaskBatch, _cachePool);
    }

    private static ResManager _instance = null;


	public static ResManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ResManager();
			}
			return _instance;
		}
	}

    public void SetBasePath(string basePath)
    {
        ResManagerConfig.basePath = basePath;
    }

    public void SimLoadRes(string resPath, SimLoadFinished simOnLoaded)
    {
        resPath = ResPathConvert(resPath);
        BasicResLoad basicLoad = ResLoadConfig.GetResLoad();
        basicLoad.BeginLoad(resPath, delegate (UnityEngine.Object asset)
        {
            AssetBundle abItem = asset as AssetBundle;
            Logger.Assert(abItem != null);
            // Unload(false) frees the bundle but keeps the extracted main asset alive, so the
            // caller is left holding only that object.
            UnityEngine.Object realItem = abItem.GetMainAsset();
            abItem.Unload(false);
            if (simOnLoaded != null)
            {
                simOnLoaded(realItem);
            }
            return;
        });
    }

    public void SimLoadRes(string resPath, SimLoadWithParamFinished simWithParamOnLoaded, object param)
    {
        resPath = ResPathConvert(resPath);
        BasicResLoad basicLoad = ResLoadConfig.GetResLoad();
        basicLoad.BeginLoad(resPath, delegate (UnityEngine.Object asset, object p)
        {
            AssetBundle abItem = asset as AssetBundle;
            // Only a warning is logged here; a non-bundle result reaches the callback as null.
            Logger.Warning(abItem != null);
            UnityEngine.Object realItem = null;
            if (abItem != null)
            {
                realItem = abItem.GetMainAsset();
                abItem.Unload(false);
            }
            if (simWithParamOnLoaded != null)
            {
                simWithParamOnLoaded(realItem, p);
            }
            return;
        }, param);
    }

    public void SimLoadResSeq(string[] resPaths, SimMultiLoadFinished simOnMultiLoaded)
    {
        resPaths = ResPathConvert(resPaths);
        // Sequential loading: each path starts only after the previous one completes.
        ResMultiLoadSeq resMultiLoad = new ResMultiLoadSeq(resPaths, simOnMultiLoaded);
        resMultiLoad.BeginLoad();
    }

    public void SimLoadResCon(string[] resPaths, SimMultiLoadFinished simOnMultiLoaded)
    {
        resPaths = ResPathConvert(resPaths);
        // Concurrent loading: all paths start at once, and the results still keep path order.
        ResMultiLoadCon resMultiLoad = new ResMultiLoadCon(resPaths, simOnMultiLoaded);
        resMultiLoad.BeginLoad();
    }

    public void SimLoadAB(string resPath, SimLoadFinished simOnLoaded)
    {
        resPath = ResPathConvert(resPath);
        // Forces the AssetBundle loader; the raw bundle reaches the callback unchanged, so the
        // caller must unload it.
        BasicResLoad basicLoad = ResLoadConfig.GetResLoad(BaseResLoadType.BRLT_ABLoad);
        basicLoad.BeginLoad(resPath, simOnLoaded);
    }

    public void SimLoadAB(string resPath, SimABLoadFinished simOnLoaded)
    {
        resPath = ResPathConvert(resPath);
        BasicResLoad basicLoad = ResLoadConfig.GetResLoad(BaseResLoadType.BRLT_ABLoad);
        basicLoad.BeginLoad(resPath, delegate (UnityEngine.Object asset)
        {
            AssetBundle abItem = asset as AssetBundle;
            Logger.Assert(abItem != null);
            // The bundle is not unloaded here; it is handed to the caller together with its main
            // asset.
            UnityEngine.Object realItem = abItem.GetMainAsset();
            if (simOnLoaded != null)
            {
                simOnLoaded(realItem, abItem);
            }
            return;
        });
    }

    public int PreLoadRes(string resPath)
    {
        resPath = ResPathConvert(resPath);
        // Same request shape as LoadRes, but with no callback or parameter and at normal priority.
        LoadParam loadParam = new LoadParam(resPath, null, null, LoadPriority.Normal, BaseResLoadType.BRLT_ABLoad, RIContentType.RICT_AB_RESOBJ, true, true);
        _opTaskDispatcher.AddTask(loadParam);
        return 0;
    }

	// 用AssetBundle形式加载，返回类型是 RIContentType.RICT_AB_RESOBJ， 并且数据放缓存池中清理
    public int LoadRes(string resPath, LoadFinished onLoaded, object param = null, LoadPriority prior = LoadPriority.Normal)
    {
        // Paths must be non-empty and use forward slashes only, since a backslash fails the
        // assert; the method always returns 0.
        Logger.Assert(!string.IsNullOrEmpty(resPath) && resPath.IndexOf("\\") == -1);
        resPath = ResPathConvert(resPath);
        LoadParam loadParam = new LoadParam(resPath, onLoaded, param, prior, BaseResLoadType.BRLT_ABLoad, RIContentType.RICT_AB_RESOBJ, true, true);
        _opTaskDispatcher.AddTask(loadParam);
        return 0;
    }
    // 取消ab形式加载的加载请求
    public int CancelLoadRes(string resPath, LoadFinished onLoaded)
    {
        Logger.Assert(!string.IsNullOrEmpty(resPath) && resPath.IndexOf("\\") == -1);
        resPath = ResPathConvert(resPath);
        // Cancellation matches on the same delegate that was passed to LoadRes.
        _opTaskDispatcher.CancelTask(resPath, onLoaded);
        return 0;
    }

    public void Update()
    {
        // Dispatching runs before the cache pool update on each call.
        _doTaskDispatcher.Update();
        _cachePool.Update();
    }

    public void Clearup()
    {
        _cachePool.Clearup();
        // Resources.UnloadUnusedAssets then frees engine assets no longer referenced once the
        // cache is cleared.
        Resources.UnloadUnusedAssets();
    }

	// 依据reSPath释放资源
    public int DelRes(string resPath)
    {
        resPath = ResPathConvert(resPath);
        // A path with no cached item is ignored; the return value is 0 either way.
        ResItem cacheItem = _cachePool.OnlyGetResItem(resPath);
        if (cacheItem != null)
        {
            // ReleaseRef also decrements every dependency of the item.
            cacheItem.ReleaseRef();
        }
        return 0;
    }

	// 依据ResItem释放资源
    public int DelRes(ResItem item)
    {
        // item must not be null; the release propagates to its dependencies.
        item.ReleaseRef();
        return 0;
    }

	// 依据ResPath返回ResItem
    public ResItem GetRes(string resPath)
    {
        resPath = ResPathConvert(resPath);
        ResItem item = _cachePool.RequestResItem(resPath);
        return item;
    }

    private string ResPathConvert(string resPath)
    {
        // Returns the path unchanged; every public method that takes a path routes it through
        // here.
        return resPath;
    }

    private string[] ResPathConvert(string[] resPaths)
    {
        return resPaths;
    }
}//end of ResManager
}
