/*
 * Content for an object loaded directly through Resources: the raw object is used as-is, and setup
 * reports success at once.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
	public class ResObjContent : BaseContent
	{
		public ResObjContent()
		{
			_basicRes = null;
			_contentType = RIContentType.RICT_RESOBJ;
		}
		
		public override void BasicResSet(UnityEngine.Object basicRes, BasicResSetFinished brsCallback)
		{
			base.BasicResSet(basicRes, brsCallback);
            _brsCallback(true);
		}

		public override void Destroy()
		{
			// _basicRes keeps its reference after Destroy.
			if (!(_basicRes is GameObject) && !(_basicRes is Component))
			{
				UnityEngine.Resources.UnloadAsset(_basicRes);
			}
		}
	}
}
