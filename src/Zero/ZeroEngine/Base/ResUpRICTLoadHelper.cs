/*
 * Singleton that keeps one extra reference on a ResItem per path while a pending load for that
 * path is unfinished. AddUpRICTLoadTask takes the reference only on the first call per path, and
 * EndUpRICTLoadTask releases it and forgets the path; LoadTaskBatch.CancelTask calls the latter
 * once all requests for a path are cancelled.
 */
using System.Collections.Generic;

namespace Zero.ZeroEngine.Base
{
    /// <summary>
    /// resItem在完成加载前为了防止意外被释放，持有一个引用计数
    /// 预加载、低级别加载转向更高级别加载，需要将刚返回的resItem保持引用，等到最终加载任务完成后再去掉引用
    /// </summary>
    public class ResUpRICTLoadHelper
    {
        static ResUpRICTLoadHelper _instance;
        Dictionary<string, ResItem> upRICTLoadData;

        private ResUpRICTLoadHelper()
        {
            upRICTLoadData = new Dictionary<string, ResItem>();
        }

        public static ResUpRICTLoadHelper Instance()
        {
            if (_instance == null)
            {
                _instance = new ResUpRICTLoadHelper();
            }
            return _instance;
        }

        /// <summary>
        /// 待加载Task入队, 其他没有出队的相同resPath的任务需要等它加载出来，
        /// 这期间优先保持合并发生过的待加载数据的引用引用计数, 而不是从头完整走一遍加载流程
        /// </summary>
        /// <param name="resPath"></param>
        /// <param name="curRI"></param>
        public void AddUpRICTLoadTask(string resPath, ResItem curRI)
        {
            if (!upRICTLoadData.ContainsKey(resPath))
            {
                // AddRef here and the matching ReleaseRef both propagate to dependencies, so the
                // counts stay balanced; a repeated add is ignored, so one End suffices.
                curRI.AddRef();
                upRICTLoadData.Add(resPath, curRI);
            }
        }

        /// <summary>
        /// 释放引用计数, 对应AddUpRICTLoadTask
        /// </summary>
        /// <param name="resPath"></param>
        public void EndUpRICTLoadTask(string resPath)
        {
            ResItem item = null;
            if (upRICTLoadData.TryGetValue(resPath, out item))
            {
                item.ReleaseRef();
                upRICTLoadData.Remove(resPath);
            }
        }
    }
}
