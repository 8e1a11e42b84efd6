/*
 * Base wrapper that stores the raw loaded object, a content-type tag and a completion callback for
 * a resource item; subclasses override how the object is interpreted, exposed and released.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
	// Content包装了资源的各种数据类型
	public class BaseContent
	{
		protected UnityEngine.Object           _basicRes;
		protected RIContentType				   _contentType;
		protected BasicResSetFinished          _brsCallback;

		public BaseContent()
		{
            _basicRes = null;
		}

		public virtual void BasicResSet(UnityEngine.Object basicRes, BasicResSetFinished brsCallback)
		{
			// Only stores the callback; each override is responsible for invoking _brsCallback
			// once its setup is done.
			_basicRes = basicRes;
            _brsCallback = brsCallback;
		}
		
		public RIContentType contentType { get { return _contentType;}}
		
		public UnityEngine.Object GetBasicRes()
		{
			return _basicRes;
		}
        
        public virtual UnityEngine.Object GetObj()
        {
            return _basicRes;
        }
		
		public virtual void Destroy()
		{
            _basicRes = null;
		}

        public virtual void UpdateStop()
		{
		}
	}
}
