/*
 * Holds content taken from an AssetBundle's main asset: BasicResSet extracts the main asset once
 * and GetObj returns it, while the bundle stays open until Destroy.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
	// ResObj来自AssetBundle文件
	public class ABResObjContent : BaseContent
	{
		protected AssetBundle	_ab;
        protected UnityEngine.Object	_mainAsset;
		public ABResObjContent()
		{
			_basicRes = null;
			_ab = null;
			_mainAsset = null;
			_contentType = RIContentType.RICT_AB_RESOBJ;
		}
		
		public override void BasicResSet(UnityEngine.Object basicRes, BasicResSetFinished brsCallback)
		{
			base.BasicResSet(basicRes, brsCallback);
			_ab = _basicRes as AssetBundle;
            Logger.Assert(_ab != null );
            _mainAsset = _ab.GetMainAsset();
            Logger.Assert(_mainAsset != null);
            _brsCallback(true);
		}
		
		public override UnityEngine.Object GetObj()
		{
            return _mainAsset;
		}
		
		public override void Destroy()
		{
			// Resources.UnloadAsset does not accept GameObjects or Components, so only plain
			// assets are unloaded individually; the bundle unload below covers the rest.
			if (!(_mainAsset is GameObject) && !(_mainAsset is Component))
			{
				UnityEngine.Resources.UnloadAsset(_mainAsset);
			}
            _ab.Unload(true);
            _mainAsset = null;
            _ab = null;
            _basicRes = null;
		}
	}
}
