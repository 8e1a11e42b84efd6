/*
 * Starts every path at once, each on its own loader, and collects the results in path order
 * regardless of finish order. The index of each path travels as the loader parameter and comes
 * back in OnConLoad, which stores the asset, optionally reports it, and fires the total callback
 * when the count reaches the number of paths.
 */
using System;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
    // 多资源并发加载
    public class ResMultiLoadCon
    {
        string[]                            _resPaths;              // 所有待加载资源的路径
        int                                 _curLoadTotalNum;       // 当前总加载数量
        int                                 _curLoadNum;            // 记录加载的个数, 为了判断是否加载完成
        ResManager.SimMultiLoadFinished     _simMultiLoadFinished;  // 多资源加载完成回调
        ResManager.SimLoadWithParamFinished _simSingleLoadFinished; // 单个资源加载完回调，可为空
        BasicResLoad[]                      _curLoads;              // 当前BaseResLoad
        UnityEngine.Object[]                _assets;                // 存储所有的需要加载的资源
            
        public ResMultiLoadCon(string[] resPaths, ResManager.SimMultiLoadFinished simOnMultiLoaded,
            ResManager.SimLoadWithParamFinished simOnSingleLoaded = null)
        {
            Logger.Assert(resPaths != null && resPaths.Length > 0);
            _resPaths = resPaths;
            _curLoadTotalNum = resPaths.Length;
            _simMultiLoadFinished = simOnMultiLoaded;
            _simSingleLoadFinished = simOnSingleLoaded;
            _curLoads = new BasicResLoad[_curLoadTotalNum];
            _assets = new UnityEngine.Object[_resPaths.Length];
        }

        // 外部调用此方法开始加载
        public void BeginLoad()
        {
            _curLoadNum = 0;
            // 初始化_curLoadTotalNum个BasicResLoad, 并开始每个resPath的资源异步加载并设置加载完成回调, 在回调中处理后续工作
            for (int i = 0; i < _curLoadTotalNum; i++)
            {
                _curLoads[i] = ResLoadConfig.GetResLoad();
                // Each path needs its own loader because a loader keeps only one _param, and a
                // shared loader would mix up the indices.
                _curLoads[i].BeginLoad(_resPaths[i], OnConLoad, i);
            }
        }

        // 加载好之后回调函数
        private void OnConLoad(UnityEngine.Object asset, object param)
        {
            // Example with three paths finishing in order 2, 0, 1: slots fill as the loads arrive,
            // and the third callback sees 3 == 3 and passes [a0, a1, a2].
            int id = Convert.ToInt32(param);
            Logger.Assert(id >= 0 && id < _curLoadTotalNum);
            _assets[id] = asset;
            if (_simSingleLoadFinished != null)
            {
                // The per-path callback receives the path string as its parameter, not the index.
                _simSingleLoadFinished(asset, _resPaths[id]);
            }
            _curLoadNum++;
            if (_curLoadNum == _curLoadTotalNum && _simMultiLoadFinished != null)
            {
                _simMultiLoadFinished(_assets);
            }
        }
    }
}
