/*
 * Loads paths one after another on a single reused loader. BeginLoad starts the first path, and
 * each completion in OnSeqLoad stores the asset, optionally reports it, then starts the next. The
 * last completion fires the total callback with all assets in path order.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
    // 多资源顺序加载
    public class ResMultiLoadSeq
    {
        string[]                            _resPaths;              // 所有待加载资源的路径
        int                                 _curLoadIdx;            // 记录当前正在加载的资源序号
        ResManager.SimMultiLoadFinished     _simMultiLoadFinished;  // 多资源加载完成总回调
        ResManager.SimLoadWithParamFinished _simSingleLoadFinished; // 单个资源加载回调，可为空。
        BasicResLoad                        _curLoad;               // 当前正在加载的BaseResLoad
        UnityEngine.Object[]                _assets;                // 存储所有的需要加载的资源

        /// <summary>
        /// 构造函数（一次性传入所有要加载的资源名称、加载完成监听器，可选的单个资源加载完成监听器观察加载进度）
        /// </summary>
        /// <param name="resPaths"></param>
        /// <param name="simOnMultiLoaded"></param>
        /// <param name="simOnSingleLoaded"></param>
        public ResMultiLoadSeq(string[] resPaths, ResManager.SimMultiLoadFinished simOnMultiLoaded, ResManager.SimLoadWithParamFinished simOnSingleLoaded = null)
        {
            Logger.Assert(resPaths != null && resPaths.Length > 0);
            _resPaths = resPaths;
            _simMultiLoadFinished = simOnMultiLoaded;
            _simSingleLoadFinished = simOnSingleLoaded;
            // One loader is enough because the next BeginLoad is only issued from inside the
            // previous completion.
            _curLoad = ResLoadConfig.GetResLoad();
            _assets = new UnityEngine.Object[_resPaths.Length];
        }

        /// <summary>
        /// 外部调用此方法开始加载
        /// </summary>
        public void BeginLoad()
        {
            // The constructor asserts at least one path, so index 0 exists.
            _curLoadIdx = 0;
            _curLoad.BeginLoad(_resPaths[_curLoadIdx], OnSeqLoad);
        }

        /// <summary>
        /// 加载好之后会自动调用此方法
        /// </summary>
        /// <param name="asset"></param>
        private void OnSeqLoad(UnityEngine.Object asset)
        {
            // A null asset is stored as null and the sequence still moves on.
            _assets[_curLoadIdx] = asset;
            if (_simSingleLoadFinished != null)
            {
                _simSingleLoadFinished(asset, _resPaths[_curLoadIdx]);
            }
            _curLoadIdx++;
            // Example with two paths: the first completion stores slot 0 and starts path 1; the
            // second stores slot 1, reaches 2 and fires the total callback.
            if (_curLoadIdx < _resPaths.Length)
            {
                _curLoad.BeginLoad(_resPaths[_curLoadIdx], OnSeqLoad);
            }
            else
            {
                if (_simMultiLoadFinished != null)
                {
                    _simMultiLoadFinished(_assets);
                }
            }
        }
    }
}
