/*
 * Loads a map as a set of resources: the map prefab, its lightmap textures and optional
 * pathfinding data, all requested in parallel through ResManager. MapData carries the paths and a
 * completion callback. MapItem starts the loads, counts arrivals in its callbacks and builds the
 * scene in TotalOK once every part is in. The same callback fires on success and on the first
 * failure, so callers check Done to tell the two apart. Dispose cancels pending loads and releases
 * every resource reference.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero.ZeroEngine.Base;
using Zero.ZeroEngine.Utils;
using Zero.ZeroEngine.Game;

#region MapData
namespace Zero.Game.Map
{
	public class MapData
	{
		public MapData ()
		{
		}
		private List<string> _lightMapPath = new List<string> ();

		/// <summary>
		/// Returns a new array, so changes made to it do not reach the stored list.
		/// </summary>
		public string[] LigthMapPath {
			get { 
				return _lightMapPath.ToArray ();
			}
		}

		public void AddLightMap (string path)
		{
			_lightMapPath.Add (path);
		}

		public string MapPath;
		public string MapDataPath;

		public Action CallBack;

		public void Reset ()
		{
			MapPath = null;
			_lightMapPath.Clear ();
			
			MapDataPath = null;
			CallBack = null;
		}
	}
	
	/// <summary>
	/// A map is a resource first, when Map is instantiated, it's just a GameObject
	/// It has to do something to become common object just like a character.
	/// Do these like: same as SceneObject
	/// </summary>
	public class MapItem
	{
		private MapData _md;
		
		public MapItem ()
		{
			_done = false;
		}
		
		private bool _loading;
		private bool _done;
		private GameObject _map;
		
		public bool Done {
			get { 
				return _done;
			}
		}
		
		/// <summary>
		/// Cancels and releases any previous map first. A null MapPath leaves the item empty and
		/// fires no callback.
		/// </summary>
		public void StartLoad (MapData MD)
		{
			Dispose ();
			_md = MD;
			
			_mapPath = MD.MapPath;
			_lightmapPath = MD.LigthMapPath;
			_mapDataPath = MD.MapDataPath;
			if (_mapPath != null) {
				
				_mapOK = false;
				_loading = true;
				_lightmap = new Texture2D[_lightmapPath.Length];
				_lightmapItem = new ResItem[_lightmapPath.Length];
				_lightmapCount = _lightmapPath.Length;
				_lightmapCounter = 0;
				// Example: with two lightmaps the count is 2, so _lightmapOK waits for both
				// callbacks; with none it is true at once.
				_lightmapOK = _lightmapCount == _lightmapCounter;
				_mapDataOK = false;
				ResManager.Instance.LoadRes (_mapPath, MapOK);
				for (int i = 0; i < _lightmapPath.Length; i++) {
					// The index travels as the load parameter, so each texture lands in its own
					// slot whatever order the loads finish in.
					ResManager.Instance.LoadRes (_lightmapPath [i], LightMapOK, i);
				}
				if (_mapDataPath != null) {
					ResManager.Instance.LoadRes (_mapDataPath, MapDataOK);
				} else {
					_mapDataOK = true;
					// This call returns early because the map is still loading; it only records
					// that no map data is needed.
					TotalOK ();
				}
			}
		}
		
		public void ReLoad ()
		{
			StartLoad (_md);
		}

		private string _mapPath;
		private ResItem _mapItem;
		private bool _mapOK;
		
		public void MapOK (LoadResult lr)
		{
			if (lr.item != null) {
				_mapOK = true;
				_mapItem = lr.item;
				if (_map != null) {
					UnityEngine.Object.DestroyImmediate (_map);
				}
				_map = null;
				TotalOK ();
			} else {
				ErrorLoad ();
			}
		}
		
		private string[] _lightmapPath;
		private Texture2D[] _lightmap;
		private ResItem[] _lightmapItem;
		private bool _lightmapOK;
		private int _lightmapCount;
		private int _lightmapCounter;
		
		public void LightMapOK (LoadResult lr)
		{
			if (lr.item != null) {
				int index = (int)lr.param;
				_lightmapItem [index] = lr.item;
				_lightmap [index] = lr.item.res as Texture2D;
				_lightmapCounter++;
				if (_lightmapCounter == _lightmapCount) {
					_lightmapOK = true;
					TotalOK ();
				}
			} else {
				ErrorLoad ();
			}
		}
		
		private string _mapDataPath;
		private ResItem _mapDataItem;
		private bool _mapDataOK;
		
		public void MapDataOK (LoadResult lr)
		{
			if (lr.item != null) {
				_mapDataOK = true;
				_mapDataItem = lr.item;
				TotalOK ();
			} else {
				ErrorLoad ();
			}
		}
		
		/// <summary>
		/// Runs after each part arrives and continues only once all three flags are set. It places
		/// the map at the origin, installs the lightmaps globally as far lightmaps, passes the
		/// graph bytes to AStarPathManager and releases the data resource. It then marks the map
		/// static and combines it for static batching before calling back.
		/// </summary>
		public void TotalOK ()
		{
			if (!_mapOK || !_lightmapOK || !_mapDataOK)
				return;
			
			_loading = false;
			
			_map = GameObject.Instantiate (_mapItem.res) as GameObject;
			_map.transform.position = Vector3.zero;
			_done = true;
			
			List<UnityEngine.LightmapData> dat = new List<UnityEngine.LightmapData> ();
			if (_lightmap != null && _lightmap.Length > 0) {
				for (int index = 0; index < _lightmap.Length; index++) {
					UnityEngine.LightmapData data = new UnityEngine.LightmapData ();
					data.lightmapFar = _lightmap [index];
					dat.Add (data);
				}
			}
			UnityEngine.LightmapSettings.lightmaps = dat.ToArray ();
			
			if (_mapDataItem != null) {
				AStarPathManager.Instance.SetGraphData ((_mapDataItem.res as TextAsset).bytes);
				_mapDataItem.ReleaseRef ();
				_mapDataItem = null;
			}
			_map.isStatic = true;
			UnityEngine.StaticBatchingUtility.Combine (_map);
			if (_md.CallBack != null)
				_md.CallBack ();
		}
		
		private void ErrorLoad ()
		{
			// Only the first failure during a load takes effect: Cancel clears _loading, so any
			// later failure returns here.
			if (!_loading)
				return;
			Cancel ();
			if (_md.CallBack != null)
				_md.CallBack ();
		}
		
		public void Cancel ()
		{
			if (_loading) {
				ResManager.Instance.CancelLoadRes (_mapPath, MapOK);
				for (int i = 0; i < _lightmapCount; i++) {
					ResManager.Instance.CancelLoadRes (_lightmapPath [i], LightMapOK);
				}
				if (_mapDataPath != null) {
					ResManager.Instance.CancelLoadRes (_mapDataPath, MapDataOK);
				}
			}
			_loading = false;
		}
		
		public void UnInstal ()
		{
			if (_mapItem != null) {
				_mapItem.ReleaseRef ();
				_mapItem = null;
			}
			// Before any StartLoad, _lightmapCount is 0, so this loop never touches the still-null
			// arrays.
			for (int i = 0; i < _lightmapCount; i++) {
				if (_lightmapItem [i] != null) {
					_lightmapItem [i].ReleaseRef ();
					_lightmapItem [i] = null;
				}
				_lightmap [i] = null;
			}
			if (_mapDataItem != null) {
				_mapDataItem.ReleaseRef ();
				_mapDataItem = null;
			}
			if (_map != null) {
				UnityEngine.Object.DestroyImmediate (_map);
			}
			_map = null;
			_done = false;
			// Also clears the pathfinding graph, even if this map supplied no graph data.
			AStarPathManager.Instance.SetGraphNone ();
		}
		
		public void Update (float deltaTime)
		{

		}
		
		public void Dispose ()
		{
			Cancel ();
			UnInstal ();
		}
	}
}
#endregion
