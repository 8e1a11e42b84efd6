/*
 * Defines the request and result records that move through the loading pipeline, the factories
 * that supply loaders, and path resolution. LoadParam carries one request: its path, loader kind,
 * content level, cache flag, callback and user data. LoadResult hands a ResItem back together with
 * that user data. ResLoadConfig returns either the shared static loaders or new instances, and its
 * parameterless forms always pick the asset-bundle loader. ResManagerConfig builds a bundle path
 * by concatenating basePath, the resource path and the bundle extension.
 */
using Object = UnityEngine.Object;

namespace Zero.ZeroEngine.Base
{
	public class LoadParam
	{
		
		public string				resPath;
		public BaseResLoadType		brType;
		public bool					isDirectLoad;
		public bool					isNeedCache;
		public RIContentType		ricType;
		public ResManager.LoadFinished	onLoaded;
		public object					param;
		public LoadPriority			loadPrior;
		
		/// <summary>
		/// The defaults give Normal priority, asset-bundle loading, RICT_AB_RESOBJ content, direct
		/// load and caching.
		/// </summary>
		public LoadParam(string rp, ResManager.LoadFinished f, object p = null,
			LoadPriority pr = LoadPriority.Normal,
			BaseResLoadType brt = BaseResLoadType.BRLT_ABLoad,
			RIContentType rict = RIContentType.RICT_AB_RESOBJ,
			bool directLoad = true, bool needCache = true)
		{
			resPath = rp;
			brType = brt;
			isDirectLoad = directLoad;
			isNeedCache = needCache;
			ricType = rict;
			onLoaded = f;
			param = p;
			loadPrior = pr;
		}
		
		/// <summary>
		/// This is a shallow field copy, so onLoaded and param are shared with the source.
		/// OpTaskDispatcher copies a request this way and then overwrites those two fields.
		/// </summary>
		public LoadParam(LoadParam oth)
		{
			resPath = oth.resPath;
			brType = oth.brType;
			isDirectLoad = oth.isDirectLoad;
			isNeedCache = oth.isNeedCache;
			ricType = oth.ricType;
			onLoaded = oth.onLoaded;
			param = oth.param;
			loadPrior = oth.loadPrior;
		}
		
	}
	
	public class LoadResult
	{
		public ResItem item;
		public object param;
		public LoadResult(ResItem ri, object p = null)
		{
			item = ri;
			param = p;
		}
	}
	
	
	public class ResLoadConfig
	{
		static private ResourceResLoad _rrl = new ResourceResLoad();
		static private ABResLoad _abrl = new ABResLoad();
		
		static public BasicResLoad GetGlobalResLoad()
		{
			return _abrl;
		}
		
		static public BasicResLoad GetResLoad()
		{
			return new ABResLoad();
		}
		
		/// <summary>
		/// Returns the shared instance for the type; an unknown type logs an error and returns
		/// null.
		/// </summary>
		static public BasicResLoad GetGlobalResLoad(BaseResLoadType brtype)
		{
			BasicResLoad ret = null;
			switch(brtype)
			{
				case BaseResLoadType.BRLT_ResourceLoad:
					ret = _rrl;
					break;
					
				case BaseResLoadType.BRLT_ABLoad:
					ret = _abrl;
					break;
					
				default:
					Logger.Error("not corret ResLoadType");
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Same mapping as above, but it creates a new loader on each call.
		/// </summary>
		static public BasicResLoad GetResLoad(BaseResLoadType brtype)
		{
			BasicResLoad ret = null;
			switch(brtype)
			{
				case BaseResLoadType.BRLT_ResourceLoad:
					ret = new ResourceResLoad();
					break;
					
				case BaseResLoadType.BRLT_ABLoad:
					ret = new ABResLoad();
					break;
					
				default:
					Logger.Error("not corret ResLoadType");
					break;
			}
			return ret;
		}
		
	}
	
	public class ResManagerConfig
	{
		public static string basePath = string.Empty;
		public static string coroutineName = "ResManager";
		private static string _assetbundleExtName = ".assetbundle";
		
		public static string GetRealPath(string resPath)
		{
			string pp = string.Empty;
			// The parts are joined with no separator. With an empty basePath, "ui/main" becomes
			// "ui/main.assetbundle". With basePath "res/" it becomes "res/ui/main.assetbundle", so
			// basePath must supply its own trailing separator.
			if (basePath == string.Empty)
			{
				pp = PathHelper.GetWWWResPath(resPath + _assetbundleExtName);
			}
			else
			{
				pp = PathHelper.GetWWWResPath(basePath + resPath + _assetbundleExtName);
			}
			return pp;
			
		}
		
	}
	
}
