/*
 * Runs resource loads through a shared LoadTaskBatch and ResCachePool. OpTaskDispatcher is the
 * entry point: it answers cache hits directly, queues an upgrade task when a cached item holds
 * lower content than requested, and for uncached non-caching loads first loads any missing
 * dependencies, pushing the main load only once every dependency item has been collected.
 * DoTaskDispatcher pops queued tasks into three loader slots. It calls ResSet repeatedly until the
 * item reaches the highest content type requested for its path, then caches the item and calls
 * every waiting request. Loads still in progress are tracked per path in _dependLoadDatas, and
 * later requests for the same path join that entry instead of starting a new load.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
	public class DoTaskDispatcher
	{
		private const int BRLOADER_MAX_COUNT = 3;
		
		/// <summary>
		/// Holds one loader slot. TaskOnLoaded finds the slot to free by matching inLoadResPath.
		/// </summary>
		class BasicResLoader
		{
			public BasicResLoad resLoad;
			public bool	isInLoad;
			public string inLoadResPath;
			
			public BasicResLoader()
			{
				resLoad = null;
				isInLoad = false;
				inLoadResPath = null;
			}
			
			public void SetIdle()
			{
				isInLoad = false;
				inLoadResPath = null;
			}
			
		}
		
		private LoadTaskBatch _loadTaskBatch;
		private BasicResLoader[] _brLoaders = new BasicResLoader[BRLOADER_MAX_COUNT];
		private ResCachePool _cachePool;
		
		public DoTaskDispatcher(LoadTaskBatch batch, ResCachePool pool)
		{
			_loadTaskBatch = batch;
			_cachePool = pool;
			
			for (int ii=0; ii<BRLOADER_MAX_COUNT; ii++)
				_brLoaders[ii] = new BasicResLoader();
		}
		
		public void Update()
		{
			// Starts at most one task per Update call, even when several slots are idle.
			BasicResLoader brLoader = GetIdleBasicRes();
			if (brLoader != null)
			{
				TaskInfo taskInfo = _loadTaskBatch.PopTask();
				if (taskInfo != null)
				{
					LoadParam loadParam = taskInfo.loadParam;
					Logger.Assert(loadParam != null);
					// Keeps the slot's loader if it already has the right type; otherwise the
					// loader is replaced.
					if (brLoader.resLoad == null ||
						brLoader.resLoad.curBRLType != loadParam.brType)
					{
						switch (loadParam.brType) {
						case BaseResLoadType.BRLT_ResourceLoad:
							brLoader.resLoad = new ResourceResLoad();
							break;
							
						case BaseResLoadType.BRLT_ABLoad:
							brLoader.resLoad = new ABResLoad();
							break;
							
						default:
							Logger.Error("{0} baiscType:{1} is not correct",
								loadParam.resPath, loadParam.brType);
							break;
						}
					}
					
					// The slot is marked busy with its path before loading starts, so that
					// TaskOnLoaded can find it and free it.
					brLoader.isInLoad = true;
					brLoader.inLoadResPath = loadParam.resPath;

					// An upgrade task refers to an item that is already cached, so instead of
					// fetching it, ResSet runs again on the item's existing basicRes.
					if (!taskInfo.isUpRICTypeLoad)
					{
						brLoader.resLoad.BeginLoad(loadParam.resPath,
							new ResManager.SimLoadWithParamFinished(OnLoaded), 
							loadParam);
					}
					else
					{
						//上层级加载
						ResItem rItem = _cachePool.OnlyGetResItem(loadParam.resPath);
						Logger.Assert(rItem!=null && rItem.basicRes!=null);
						RIContentType ricType = _loadTaskBatch.GetCurUpestRICType(loadParam.resPath);
						ResSetParam rsParam = new ResSetParam(rItem, loadParam.resPath, ricType, true);
						rItem.ResSet(rItem.basicRes, rsParam, OnResSetted);
					}
					
				}
				
			}
		}
		
		void OnLoaded(Object asset, object param)
		{
			LoadParam loadParam = (param as LoadParam);
			Logger.Assert(loadParam!=null);
			// The item starts as null, so on failure every waiter receives a null item.
			ResSetParam rsParam = new ResSetParam(null, loadParam.resPath,
				loadParam.ricType, false);
			if (asset != null)
			{
				ResItem resItem = new ResItem();
				resItem.UpdateRequestTime();
				// Uses the highest content type currently requested for this path, which can be
				// above this request's own ricType when other requests were merged into it.
				RIContentType ricType = _loadTaskBatch.GetCurUpestRICType(loadParam.resPath);
				rsParam.resItem = resItem;
				rsParam.ricType = ricType;
				resItem.ResSet(asset, rsParam, OnResSetted);
			}
			else
			{
				Logger.Error("{0} load error!!!", loadParam.resPath);
				TaskOnLoaded(rsParam);
			}
		}
		
		
		/// <summary>
		/// Repeats ResSet until the item reaches the highest requested type. For example, if a
		/// higher request arrives while the item is being set to a lower type, the item is set
		/// again at the higher one.
		/// </summary>
		void OnResSetted(ResSetParam rsParam)
		{
			RIContentType ricType = _loadTaskBatch.GetCurUpestRICType(rsParam.resPath);
			if (rsParam.ricType == ricType)
			{
				//此ResItem一直设置到最高级别
				TaskOnLoaded(rsParam);
			}
			else
			{
				rsParam.ricType = ricType;
				rsParam.resItem.ResSet(rsParam.resItem.basicRes, rsParam, OnResSetted);
			}
		}
		
		void TaskOnLoaded(ResSetParam rsParam)
		{
			//UP
			ResUpRICTLoadHelper.Instance().EndUpRICTLoadTask(rsParam.resPath);
			// Returns the merged requests for the path and removes them from the batch.
			TaskSetInfo setInfo = _loadTaskBatch.PopTaskSetState(rsParam.resPath);
			// Upgrade loads are already cached, so adding them again would only log a duplicate
			// error.
			if (rsParam.resItem != null && setInfo.isNeedCache 
				&& !rsParam.isUpRICTypeLoad)
			{
				//Cache
				_cachePool.AddResItem(rsParam.resPath, rsParam.resItem);
			}
			
			//First UnLoad brLoader
			bool isFind = false;
			int count = _brLoaders.Length;
			for (int ii = 0; ii < count; ii++)
			{
				BasicResLoader brLoader = _brLoaders[ii];
				// The slot is matched by path, and the first matching slot is freed.
				if (brLoader.inLoadResPath == rsParam.resPath)
				{
					Logger.Assert(brLoader.isInLoad);
					brLoader.SetIdle();
					isFind = true;
					break;
				}
			}
			Logger.Assert(isFind);
			
			//Dispatcher Event
			if (setInfo.reqs != null)
			{
				count = setInfo.reqs.Count;
				for(int ii=0; ii<count; ii++)
				{
					if (setInfo.reqs[ii].onLoaded != null)
					{
						// Each callback with a non-null item gets its own AddRef, and its receiver
						// owns that reference.
						if (rsParam.resItem != null)
						{
							rsParam.resItem.AddRef();
						}
						LoadResult lret = new LoadResult(rsParam.resItem, setInfo.reqs[ii].param);
						// An exception in one callback is logged and does not stop the remaining
						// callbacks.
						try
						{
							setInfo.reqs[ii].onLoaded(lret);
						}
						catch (System.Exception e)
						{
							Logger.Error("{0}: {1}({2}) run error({3})!", rsParam.resPath,
								setInfo.reqs[ii].onLoaded, setInfo.reqs[ii].param, e.ToString());
						}
					}
				}
				
				// Here count is the number of requests, so this fires only when there were no
				// requests: an uncached item that nobody referenced is destroyed.
				if (!setInfo.isNeedCache && count == 0 && rsParam.resItem != null
				    && rsParam.resItem.refCount == 0 && _cachePool.OnlyGetResItem(rsParam.resPath) == null)
				{
					rsParam.resItem.Destroy();
				}
			}
			
		}
		
		/// <summary>
		/// Returns the first idle slot in index order, or null when all three are busy.
		/// </summary>
		private BasicResLoader GetIdleBasicRes()
		{
			for (int ii=0; ii<BRLOADER_MAX_COUNT; ii++)
			{
				if (!_brLoaders[ii].isInLoad)
				{
					return _brLoaders[ii];
				}
			}
			
			return null;
		}
		
	}
	
	public class OpTaskDispatcher
	{
		private ResDepender _resDepender;
		private LoadTaskBatch _loadTaskBatch;
		private ResCachePool _cachePool;
		
		private Dictionary<string, DependTypeLoadData> _dependLoadDatas;
		
		public OpTaskDispatcher(ResDepender depender, LoadTaskBatch batch, ResCachePool pool)
		{
			_resDepender = depender;
			_loadTaskBatch = batch;
			_cachePool = pool;
			
			_dependLoadDatas = new Dictionary<string, DependTypeLoadData>();
		}
		
		/// <summary>
		/// Sends a cache hit to OpCacheResItemTask and a miss into dependency resolution.
		/// </summary>
		public void AddTask(LoadParam loadParam)
		{
			Logger.Assert(loadParam.ricType != RIContentType.RICT_UNDEFINE);

			ResItem rItem = _cachePool.OnlyGetResItem(loadParam.resPath);
			if (rItem == null)
			{
				CheckDepend(loadParam, null);
			}
			else
			{
				OpCacheResItemTask(loadParam, rItem);
			}
		}
		
		void OpCacheResItemTask(LoadParam loadParam, ResItem resItem)
		{
			ResItem rItem = resItem;
			// Content types are compared by enum order, so >= means the cached item is already at
			// or above the requested level.
			RIContentType rict = rItem.GetContentType();
			if (rict == RIContentType.RICT_AB_SETERROR)
			{
				if (loadParam.onLoaded != null)
				{
					LoadResult ret = new LoadResult(null, loadParam.param);
					loadParam.onLoaded(ret);
				}
			}
			else if (rict >= loadParam.ricType)
			{
				if (loadParam.onLoaded != null)
				{
					rItem.AddRef();
					LoadResult ret = new LoadResult(rItem, loadParam.param);
					loadParam.onLoaded(ret);
				}
			}
			else
			{
				//用户需要更高级别的RIContent
				ResUpRICTLoadHelper.Instance().AddUpRICTLoadTask(loadParam.resPath, rItem);

				//记录下user的任务
				_loadTaskBatch.PushTask(loadParam,true);
			}
		}
		
		/// <summary>
		/// upData is non-null only when loadParam is a dependency of another load; it is the
		/// parent's collector.
		/// </summary>
		void CheckDepend(LoadParam loadParam, DependLoadedData upData)
		{
			DependTypeLoadData dependLoadData = null;
			_dependLoadDatas.TryGetValue(loadParam.resPath, out dependLoadData);
			
			if (dependLoadData == null)
			{
				// Caching loads go straight to the queue without resolving dependencies.
				if (loadParam.isNeedCache)
				{
					// A dependency (always cached) is registered, so its completion fills its slot.
					if (upData != null)
					{
						_dependLoadDatas.Add(loadParam.resPath, new DependTypeLoadData(upData, null, loadParam));
					}
					_loadTaskBatch.PushTask(loadParam);
					return;
				}
				
				List<string> depList = _resDepender.GetResDepList(loadParam.resPath);
				if (depList == null)
				{
					_loadTaskBatch.PushTask(loadParam);
					return;
				}
				
				LoadParam upLoadParam = null;
				// For a top-level load, a copy sends completion to OnDependTypeResLoaded, and the
				// original request waits in requestLoadParams. A nested load already points there.
				if (upData == null)
				{
					upLoadParam = new LoadParam(loadParam);
					upLoadParam.onLoaded = OnDependTypeResLoaded;
					upLoadParam.param = new DependTypeParam(loadParam.resPath);
				}
				else
				{
					upLoadParam = loadParam;
				}
				
				int dependCount = depList.Count;
				DependLoadedData dependFileData = new DependLoadedData(upLoadParam, dependCount);
				List<string> lostList = new List<string>();
				for (int ii=0; ii<dependCount; ii++)
				{
					// RequestResItem marks a cached dependency as used and fills its slot
					// immediately.
					ResItem rItem = _cachePool.RequestResItem(depList[ii]);
					if (rItem != null)
					{
						dependFileData.dependResItems[dependFileData.curDependResCount] = rItem;
						dependFileData.curDependResCount++;
					}
					else
					{
						lostList.Add(depList[ii]);
					}
				}
				
				// Registering this entry before requesting the missing dependencies lets later
				// requests for this path merge into it.
				dependLoadData = new DependTypeLoadData(upData, dependFileData, loadParam);
				_dependLoadDatas.Add(loadParam.resPath, dependLoadData);
				
				int lostCount = lostList.Count;
				
				if (lostCount > 0)
				{
					for (int ii=0; ii<lostCount; ii++)
					{
						string strRes = lostList[ii];
						// Missing dependencies load as cached RICT_AB bundles. Because needCache
						// is true, the recursive call takes the early branch, so their own
						// dependencies are not resolved.
						LoadParam lp = new LoadParam(strRes, OnDependTypeResLoaded,
						    new DependTypeParam(strRes), loadParam.loadPrior, 
						    BaseResLoadType.BRLT_ABLoad, RIContentType.RICT_AB,
						    false, true);
						CheckDepend(lp, dependFileData);
					}
				}
				else
				{
					// Every dependency was already cached, so the main load is queued at once.
					_loadTaskBatch.PushTask(upLoadParam);
				}
				
			}
			else
			{
				// The path is already in progress, so this caller only waits on the existing
				// entry.
				if (dependLoadData.requestLoadParams == null)
				{
					dependLoadData.requestLoadParams = new List<LoadParam>();
				}
				dependLoadData.requestLoadParams.Add(loadParam);
			}
		}
		
		void OnDependTypeResLoaded(LoadResult result)
		{
			if (result.item != null)
			{
				DependTypeParam depParam = result.param as DependTypeParam;
				Logger.Assert(depParam != null);
				
				DependTypeLoadData dependLoadData = null;
				_dependLoadDatas.TryGetValue(depParam.resPath, out dependLoadData);
				if (dependLoadData != null)
				{
					// Hands this item the dependency items collected for it.
					if (dependLoadData.dnData != null)
					{
						result.item.SetDependedResItems(dependLoadData.dnData.dependResItems);
					}
					
					if (dependLoadData.upData != null)
					{
						DependLoadedData dependData = dependLoadData.upData;
						Logger.Assert(dependData.dependResItems != null
						              && dependData.curDependResCount < dependData.dependResCount);
						// For example, a parent with 3 dependencies, 1 of them cached, starts at
						// 1; two completions bring the count to 3, and then the parent proceeds.
						dependData.dependResItems[dependData.curDependResCount] = result.item;
						dependData.curDependResCount++;
						
						if (dependData.curDependResCount == dependData.dependResCount)
						{
							//if finisded of downtype depend...
							ResItem upResItem = _cachePool.RequestResItem(dependData.upResLoadParam.resPath);
							// If the parent is already cached, this call recurses with it instead
							// of queuing a load.
							if (upResItem == null)
							{
								_loadTaskBatch.PushTask(dependData.upResLoadParam);
							}
							else
							{
								LoadResult upLRet = new LoadResult(upResItem, dependData.upResLoadParam.param);
								OnDependTypeResLoaded(upLRet);
							}
						}						
					}
					else
					{
						// A top-level result releases the reference DoTaskDispatcher added for
						// this internal callback; the replayed requests below each take their own.
						result.item.ReleaseRef();
					}
					
					if (dependLoadData.requestLoadParams != null)
					{
						List<LoadParam> reqParams = dependLoadData.requestLoadParams;
						int count = reqParams.Count;
						//OnCacheHit deelWith
						_dependLoadDatas.Remove(depParam.resPath);
						for (int ii=0; ii<count; ii++)
						{
							try
							{
								OpCacheResItemTask(reqParams[ii], result.item);
							}
							catch (System.Exception e)
							{
								Logger.Error("{0}: {1}({2}) run error({3})!", depParam.resPath,
									reqParams[ii].onLoaded, reqParams[ii].param, e.ToString());
							}
							
						}
					}
				}
				else
				{
					Logger.Info("{0} has cancel load", depParam.resPath);
					
					//user had cancel loaded...
				}
				
			}
			else
			{
				// A failure removes the entry and passes a null result to the parent, so the
				// failure cascades up to the top-level entry and every waiter receives a null
				// item.
				DependTypeParam failParam = result.param as DependTypeParam;
				DependTypeLoadData failData = null;
				if (failParam != null && _dependLoadDatas.TryGetValue(failParam.resPath, out failData))
				{
					Logger.Error("{0} depend load error!!!", failParam.resPath);
					_dependLoadDatas.Remove(failParam.resPath);
					if (failData.upData != null)
					{
						OnDependTypeResLoaded(new LoadResult(null, failData.upData.upResLoadParam.param));
					}
					if (failData.requestLoadParams != null)
					{
						List<LoadParam> failReqs = failData.requestLoadParams;
						int failCount = failReqs.Count;
						for (int ii=0; ii<failCount; ii++)
						{
							if (failReqs[ii].onLoaded == null)
								continue;
							try
							{
								failReqs[ii].onLoaded(new LoadResult(null, failReqs[ii].param));
							}
							catch (System.Exception e)
							{
								Logger.Error("{0}: {1}({2}) run error({3})!", failParam.resPath,
									failReqs[ii].onLoaded, failReqs[ii].param, e.ToString());
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Removes every request with a matching callback from an in-progress entry; the load
		/// itself continues. Indices are removed from last to first, so earlier indices stay valid:
		/// matches at 1 and 3 remove 3 and then 1. Paths without an entry are cancelled in the
		/// batch.
		/// </summary>
		public void CancelTask(string resPath, ResManager.LoadFinished onLoaded)
		{
			DependTypeLoadData dependLoadData = null;
			_dependLoadDatas.TryGetValue(resPath, out dependLoadData);
			if (dependLoadData != null)
			{
				List<LoadParam> loadParams = dependLoadData.requestLoadParams;
				if (loadParams != null)
				{
					int count = loadParams.Count;
					int[] temp = new int[count];
					int curTemp = 0;
					for (int ii=0; ii<count; ii++)
					{
						if (loadParams[ii].onLoaded == onLoaded)
						{
							temp[curTemp] = ii;
							curTemp ++;
						}
					}
					
					for (int ii=curTemp-1; ii>=0; ii--)
					{
						loadParams.RemoveAt(temp[ii]);
					}
				}
			}
			else
			{
				_loadTaskBatch.CancelTask(resPath, onLoaded);
			}
		}
		
		/// <summary>
		/// Collects a load's dependency items into a fixed-size array. When curDependResCount
		/// reaches dependResCount, upResLoadParam is loaded.
		/// </summary>
		class DependLoadedData
		{
			public LoadParam upResLoadParam;
			
			public int dependResCount;
			public ResItem[] dependResItems;
			public int curDependResCount;
			
			public DependLoadedData(LoadParam up, int dc)
			{
				upResLoadParam = up;
				dependResCount = dc;
				dependResItems = new ResItem[dc];
				curDependResCount = 0;
			}
		}
		
		/// <summary>
		/// upData is the parent's collector when this path is a dependency, dnData collects this
		/// path's own dependencies, and requestLoadParams lists the callers waiting on this path.
		/// </summary>
		class DependTypeLoadData
		{
			public DependLoadedData upData;
			public DependLoadedData dnData;
			public List<LoadParam> requestLoadParams;
			public DependTypeLoadData(DependLoadedData up, DependLoadedData dn, LoadParam lp)
			{
				upData = up;
				dnData = dn;
				if (lp != null)
				{
					requestLoadParams = new List<LoadParam>() { lp };
				}
				else
				{
					requestLoadParams = null;
				}
			}
		}
		
		class DependTypeParam
		{
			public string resPath;
			public DependTypeParam(string p)
			{
				resPath = p;
			}
		}
		
	}
	
}
