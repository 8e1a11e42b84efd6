/*
 * Holds every asset of an AssetBundle: BasicResSet loads all of them at once, GetObj returns the
 * first, and Destroy frees them before closing the bundle.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
	// ResObjs来自AssetBundle文件
	public class ABResObjsContent : BaseContent
	{
		protected AssetBundle	            _ab;
		protected UnityEngine.Object[]	    _objs;
		public ABResObjsContent()
		{
			_basicRes = null;
			_ab = null;
			_objs = null;
			_contentType = RIContentType.RICT_AB_RESOBJLIST;
		}
		
		public override void BasicResSet(UnityEngine.Object basicRes, BasicResSetFinished brsCallback)
		{
			base.BasicResSet(basicRes, brsCallback);
			_ab = _basicRes as AssetBundle;
            Logger.Assert(_ab != null);
            _objs = _ab.LoadAllAssets();
            Logger.Assert(_objs != null);
            _brsCallback(true);
		}
		
		public override UnityEngine.Object GetObj()
		{
			// An empty bundle gives a zero-length array, on which this index throws.
			return _objs[0];
		}
		
		public override void Destroy()
		{
			for (int i = 0, count = _objs.Length; i < count; i++)
			{
				// GameObjects and Components cannot go through Resources.UnloadAsset, so they are
				// left to the bundle's Unload(true).
				if (!(_objs[i] is GameObject) && !(_objs[i] is Component))
				{
					UnityEngine.Resources.UnloadAsset(_objs[i]);
					_objs[i] = null;
				}
			} 
			_ab.Unload(true);
            _objs = null;
            _ab = null;
            _basicRes = null;
		}
	}
}
