/*
 * Defines the entry points shared by all loaders: BeginLoad asserts the path, resolves it through
 * ResManagerConfig.GetRealPath and runs DoLoad as a coroutine under
 * ResManagerConfig.coroutineName. Subclasses supply DoLoad.
 */
using System.Collections;

namespace Zero.ZeroEngine.Base
{
	// ResLoad为基础的资源加载器, 主要就是定义了每次加载的主流程（持有资源加载协程+资源加载完成的回调，启动每次的任务）
	public class BasicResLoad
	{
        protected object _param;
        protected BaseResLoadType _curBRLType = BaseResLoadType.BRLT_Undefined;
		public BasicResLoad()
		{
		}
		
		public BaseResLoadType curBRLType { get { return _curBRLType;} }
		
        // 采用简单形式加载, 资源路径, 加载完成回调
        public virtual void BeginLoad(string resPath, ResManager.SimLoadFinished onLoaded)
		{
            Logger.Assert(!string.IsNullOrEmpty(resPath));
			string path = ResManagerConfig.GetRealPath(resPath);
            CoroutineHelper.Instance().StartCoroutine(ResManagerConfig.coroutineName, DoLoad(path, onLoaded));
		}

        public virtual void BeginLoad(string resPath, ResManager.SimLoadWithParamFinished onLoadedWithParam, object param)
        {
            // _param is a single field that DoLoad reads when the load finishes, so it holds the
            // value from the latest BeginLoad on this loader.
            _param = param;
            Logger.Assert(!string.IsNullOrEmpty(resPath));
            string path = ResManagerConfig.GetRealPath(resPath);
            CoroutineHelper.Instance().StartCoroutine(ResManagerConfig.coroutineName, DoLoad(path, onLoadedWithParam));
        }

		// 协程开始加载
		protected virtual IEnumerator DoLoad(string path, ResManager.SimLoadFinished onLoaded)
        {
            // The base versions only wait one frame and never call the callback, so loading
            // happens only through a subclass override.
            yield return null;
        }
        
        protected virtual IEnumerator DoLoad(string path, ResManager.SimLoadWithParamFinished onLoadedWithParams)
        {
            yield return null;
        }

    }
}
