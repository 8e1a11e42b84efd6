/*
 * One loaded resource with a reference count, last request time and the items it depends on.
 * RequestUse, AddRef, ReleaseRef and UpdateRequestTime recurse through the dependency array, so
 * each change on an item also reaches every dependency and theirs; the Self variants touch only
 * this item. ResSet builds a content wrapper matching the requested content type, hands it the raw
 * object and reports back through a one-shot callback; Destroy releases the content.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
	public class ResItem
	{
		private	int				_refCount;          // 资源引用计数
		private	float			_requestTime;       // 资源请求时间
        private ResItem[]       _dependedResItems;  // 依赖项
        private BaseContent     _content;           // 实际的数据内容
        private ResSetParam     _rsParam;           // 设置资源路径、类型
		private ResSetFinished  _onResSetted;       // 资源加载完成回调							
        
		public ResItem()
		{
		}

		// properties
		public int refCount		{ get { return _refCount; }}
		public float requestTime	{ get { return _requestTime; }}
        
        // 设置依赖资源
        public void SetDependedResItems(ResItem[] dependedResItems)
        {
            // Dependencies set after references were taken do not receive those earlier counts;
            // only later calls propagate.
            _dependedResItems = dependedResItems;
        }
		
		// 请求资源ref+1, 并同时依赖资源ref+1
		public void RequestUse()
		{
			_refCount++;
            _requestTime = TimeHelper.curRealtime;
            // Example: A depends on B; A.RequestUse raises both counts by one and stamps both with
            // the current real time.
            if (_dependedResItems != null)
            {
                for (int i = 0, icount = _dependedResItems.Length; i < icount; i++)
                {
                    _dependedResItems[i].RequestUse();
                }
            }
		}
        
		// ref+1
		public void AddRef()
		{
			_refCount++;
            if (_dependedResItems != null)
            {
                for (int i = 0, icount = _dependedResItems.Length; i < icount; i++)
                {
                    _dependedResItems[i].AddRef();
                }
            }
		}
        
		// ref-1
		public void ReleaseRef()
		{
			// No floor is applied, so releasing more than was added drives the count negative.
			_refCount--;
            if (_dependedResItems != null)
            {
                for (int i = 0, icount = _dependedResItems.Length; i < icount; i++)
                {
                    _dependedResItems[i].ReleaseRef();
                }
            }
		}
        
        // 自身ref+1-发生在预加载、低级别加载的时候补充引用引用计数
        public void AddRefSelf()
        {
            _refCount ++;
        }

        // 自身ref-1-发生在预加载、低级别加载的时候补充引用引用计数
        public void ReleaseRefSelf()
        {
            _refCount --;
        }
        
		// requestTime设置为最新
		public void UpdateRequestTime()
		{
            _requestTime = TimeHelper.curRealtime;
            if (_dependedResItems != null)
            {
                for (int i = 0, icount = _dependedResItems.Length; i < icount; i++)
                {
                    _dependedResItems[i].UpdateRequestTime();
                }
            }
		}
        
        public BaseContent content  { get { return _content;} }
		
        // 获取最根本原始的资源数据
        public UnityEngine.Object basicRes
		{
			get
			{
                if (_content != null)
				{
					return _content.GetBasicRes();
				}
				return null;
			}
		}
        
        // 获取最终资源数据
		public UnityEngine.Object res
		{
			get
			{
                if (_content != null)
				{
					return _content.GetObj();
				}
				return null;
			}
		}
        
        // 获取资源返回类型
        public RIContentType GetContentType()
        {
            if (_content != null)
            {
                return _content.contentType;
            }
            return RIContentType.RICT_UNDEFINE;
        }
        
        // 设置当前resItem，可能会重置Content
        public void ResSet(UnityEngine.Object obj, ResSetParam rsParam, ResSetFinished onResSetted)
        {
            if (_content != null)
            {
                // The previous content only receives UpdateStop before being replaced; Destroy is
                // not called on it here.
                _content.UpdateStop();
                _content = null;
            }
            _rsParam = rsParam;
            _onResSetted = onResSetted;
            // Only RESOBJ, AB and AB_RESOBJ get a wrapper; any other type leaves _content null and
            // takes the failure branch below.
            switch (_rsParam.ricType)
            {
                case RIContentType.RICT_RESOBJ:                 // 单个Resources.load直接读出的资源
                    {
                        _content = new ResObjContent();
                    } break;
                case RIContentType.RICT_AB:                     // 整个AssetBundle文件的数据
                    {
                        _content = new ABContent();
                    } break;
				case RIContentType.RICT_AB_RESOBJ:              // 单个AssetBundle中的资源数据
					{
						_content = new ABResObjContent();
					} break;
                default:
                    {
                        Logger.Error("ResSet({0}) ricType({1},{2}) Error", _rsParam.resPath, _rsParam.ricType, _rsParam.isUpRICTypeLoad);
                    } break;
            }
            if (_content != null)
            {
                // ResObjContent, ABContent and ABResObjContent invoke the callback synchronously,
                // so ContentSetFinished runs before BasicResSet returns.
                _content.BasicResSet(obj, ContentSetFinished);
            }
            else
            {
                Logger.Error("{0} _content is null, delete load resource", rsParam.resPath);
                // With no wrapper to own it, the raw object is freed here: bundles through
                // Unload(true), plain assets through Resources.UnloadAsset, and GameObjects and
                // Components are left alone because UnloadAsset does not accept them.
                if (obj is AssetBundle)
                {
                    (obj as AssetBundle).Unload(true);
                }
                else if (!(obj is GameObject) && !(obj is Component))
                {
                    UnityEngine.Resources.UnloadAsset(obj);
                }
                ContentSetFinished(false);
            }
        }
        
        // content内容设置成功后的回调
        private void ContentSetFinished(bool setResult)
        {
            if (!setResult)
            {
                // A null resItem in the returned param is how failure reaches the caller.
                _rsParam.resItem = null;
            }
            Logger.Assert(_onResSetted != null);
            _onResSetted(_rsParam);
            // Clearing both makes the callback one-shot per ResSet.
            _rsParam = null;
            _onResSetted = null;
        }

        // release basic resource
		public virtual void Destroy()
		{
            if (_content != null)
            {
                _content.Destroy();
                _content = null;
            }
		}
	}
}
