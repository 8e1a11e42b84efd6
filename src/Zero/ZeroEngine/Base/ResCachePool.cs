/*
 * Keeps loaded ResItems keyed by resource path and evicts unused ones. A lookup either marks the
 * item as used through RequestUse or only peeks at it, and AddResItem logs an error and keeps the
 * existing entry when a path is already present. Update throttles eviction by real time: at most
 * once per CHECK_TIME seconds it destroys up to CHECK_MAX_NUM items whose refCount is zero and
 * whose last request is older than CLEAR_TIME. Each cleanup gathers its victims first and removes
 * them after the loop, because removing from a Dictionary while enumerating it throws.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

namespace Zero.ZeroEngine.Base
{
	public class ResCachePool
	{
		private static float CHECK_TIME = 30;
		private static int CHECK_MAX_NUM = 10;
		private static float CLEAR_TIME = 60;
		private float _lastCheckTime = 0;
		private Dictionary<string, ResItem> _pools = new Dictionary<string, ResItem>();
		
		public ResCachePool()
		{
		}
		
		/// <summary>
		/// Returns null on a miss; unlike OnlyGetResItem, a hit also calls RequestUse on the item.
		/// </summary>
		public ResItem RequestResItem(string resPath)
		{
			ResItem rItem = null;
			if (_pools.TryGetValue(resPath, out rItem))
			{
				rItem.RequestUse();
			}
			return rItem;
		}
		
		public ResItem OnlyGetResItem(string resPath)
		{
			ResItem rItem = null;
			_pools.TryGetValue(resPath, out rItem);
			return rItem;
		}
		
		public void AddResItem(string resPath, ResItem item)
		{
			if (!_pools.ContainsKey(resPath))
			{
				_pools.Add(resPath, item);
			}
			else
			{
				Logger.Error("AddResItem({0}, {1}) already exsit, not cache", resPath, item);
			}
		}
		
		public void Update()
		{
			float curRtime = TimeHelper.curRealtime;
			// With _lastCheckTime at 0, the first cleanup runs once real time passes 30. If it
			// runs at 31, the next one runs after 61.
			if (curRtime > _lastCheckTime + CHECK_TIME)
			{
				this.Clearup(CHECK_MAX_NUM, CLEAR_TIME);
				_lastCheckTime = curRtime;
			}
		}
		
		public void Clearup()
		{
			List<KeyValuePair<string, ResItem>> clearList = new List<KeyValuePair<string, ResItem>>();
			foreach (KeyValuePair<string, ResItem> pair in _pools)
			{
				ResItem rItem = pair.Value;
				// Removes every zero-refCount item regardless of its age or of any count limit.
				if (rItem.refCount <= 0)
				{
					clearList.Add(pair);
				}
			}
			
			int count = clearList.Count;
			for (int ii = 0; ii < count; ii++)
			{
				_pools.Remove(clearList[ii].Key);
				clearList[ii].Value.Destroy();
			}
			
			clearList = null;
		}
		
		public void Clearup(int clearNum, float clearTime)
		{
			List<KeyValuePair<string, ResItem>> clearList = new List<KeyValuePair<string, ResItem>>();
			foreach (KeyValuePair<string, ResItem> pair in _pools)
			{
				// Stops at clearNum candidates, so which items are evicted depends on the
				// dictionary's enumeration order.
				if (clearList.Count < clearNum)
				{
					ResItem rItem = pair.Value;
					if (rItem.refCount <= 0 && TimeHelper.curRealtime > rItem.requestTime + clearTime)
					{
						clearList.Add(pair);
						
					}
				}
				else
				{
					break;
				}
			}
			
			int count = clearList.Count;
			for (int ii = 0; ii < count; ii++)
			{
				_pools.Remove(clearList[ii].Key);
				clearList[ii].Value.Destroy();
			}
			
			clearList = null;
		}
		
		public void ClearAll()
		{
			foreach (KeyValuePair<string, ResItem> pair in _pools)
			{
				pair.Value.Destroy();
			}
			_pools.Clear();
		}
		
		public void LogPoolState()
		{
			string logInfos = string.Empty;
			foreach (KeyValuePair<string, ResItem> pair in _pools)
			{
				// The d3 format zero-pads refCount to three digits, so 5 prints as 005.
				logInfos += string.Format("\n{0}:\n({1:d3}/{2})", pair.Key, pair.Value.refCount, pair.Value.requestTime);
			}
			Logger.Info(logInfos);
		}
		
	}
}
