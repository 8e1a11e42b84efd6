/*
 * Wraps a whole AssetBundle as resource content: the bundle itself is both the raw resource and
 * the object handed back through the base GetObj.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
	public class ABContent : BaseContent
	{
		protected AssetBundle	_ab;
		public ABContent()
		{
            _basicRes = null;
			_contentType = RIContentType.RICT_AB;
			_ab = null;
		}
		
		public override void BasicResSet(UnityEngine.Object basicRes, BasicResSetFinished brsCallback)
		{
			base.BasicResSet(basicRes, brsCallback);
            _ab = _basicRes as AssetBundle;
            Logger.Assert(_ab != null);
            _brsCallback(true);
		}
		
		public override void Destroy()
		{
            // Unload(true) also destroys every object already loaded from this bundle, so nothing
            // taken from it stays usable after Destroy.
            _ab.Unload(true);
            _ab = null;
            _basicRes = null;
		}
	}
}
