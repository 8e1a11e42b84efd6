/*
 * Queues resource load requests and merges duplicates by path. PushTask enqueues only the first
 * request for a path into one of three priority queues and appends later ones to that path's set,
 * raising the requested content type and cache flag. PopTask hands out the next live task,
 * CancelTask strips callbacks and can mark a queued task dead, and PopTaskSetState removes the set
 * and returns every merged request. The queued TaskState and the set share one object, which is
 * how cancellation reaches an entry still sitting in a queue.
 */
using System.Collections;
using System.Collections.Generic;

namespace Zero.ZeroEngine.Base
{
    // 加载任务，加载信息
    public class TaskInfo
    {
        public LoadParam loadParam;
        public bool isUpRICTypeLoad;
        public TaskInfo(LoadParam lp, bool isUpRICType)
        {
            loadParam = lp;
            isUpRICTypeLoad = isUpRICType;
        }
    }

    // 加载任务，相同一组
    public struct TaskSetInfo
    {
        public bool isNeedCache;
        public List<LoadParam> reqs;
        public TaskSetInfo(bool nc, List<LoadParam> l)
        {
            isNeedCache = nc;
            reqs = l;
        }
    }

    public class LoadTaskBatch
    {
        /// <summary>
        /// One queue entry per path: isNeedLoad false means cancelled and PopTask discards it;
        /// isPopTask true means it has already been handed out.
        /// </summary>
        class TaskState
        {
            public LoadParam loadParam;
            public bool isUpRICTypeLoad;
            public bool isNeedLoad;
            public bool isPopTask;
            public TaskState(LoadParam lp, bool isUpRICType)
            {
                loadParam = lp;
                isUpRICTypeLoad = isUpRICType;
                isNeedLoad = true;
                isPopTask = false;
            }
        }

        /// <summary>
        /// Per-path record of all merged requests; pTS points at the queued entry so CancelTask can
        /// flag it.
        /// </summary>
        class TaskSetState
        {
            public TaskState pTS;
            public RIContentType curUpestRICType;
            public bool isNeedCache;
            public List<LoadParam> reqs;
            public TaskSetState(TaskState p, LoadParam lp)
            {
                pTS = p;
                curUpestRICType = lp.ricType;
                isNeedCache = lp.isNeedCache;
                reqs = new List<LoadParam> { lp };
            }
        }

        Queue<TaskState>[] _taskFlow;
        Dictionary<string, TaskSetState> _taskSets = new Dictionary<string, TaskSetState>();

        public LoadTaskBatch()
        {
            // Three queues indexed by (int)loadPrior, so priority values must cast to 0, 1 or 2.
            _taskFlow = new Queue<TaskState>[3];
            for (int i = 0; i < 3; i++)
            {
                _taskFlow[i] = new Queue<TaskState>();
            }
        }

        // 将加载任务载入队列
        public void PushTask(LoadParam loadParam, bool isUpRICType = false)
        {
            TaskSetState tss = null;
            _taskSets.TryGetValue(loadParam.resPath, out tss);
            if (tss != null)  // 不是第一个该资源的请求
            {
                tss.reqs.Add(loadParam);
                // Relies on RIContentType ordering: a later request asking for a higher value
                // upgrades what the single load must deliver.
                if (tss.curUpestRICType < loadParam.ricType) // 记录加载类型中的最高
                {
                    tss.curUpestRICType = loadParam.ricType;
                }
                if (loadParam.isNeedCache) // 是否需要缓存标识: 重复加载只要一个需要则结果保留缓存
                {
                    tss.isNeedCache = true;
                }
            }
            else  // 第一个该资源的请求
            {
                // isUpRICType is taken only from the first request; later requests for the same
                // path do not change it.
                TaskState ts = new TaskState(loadParam, isUpRICType);
                _taskFlow[(int)(loadParam.loadPrior)].Enqueue(ts); // 按加载优先级载入对应的时间队列
                tss = new TaskSetState(ts, loadParam);
                _taskSets.Add(loadParam.resPath, tss);
            }
        }

        //  弹出一个加载任务
        public TaskInfo PopTask()
        {
            // Queue 0 is fully drained before queue 1 is considered, so lower indices always win.
            for (int i = 0; i < 3; i++)
            {
                while (_taskFlow[i].Count > 0)
                {
                    // Cancelled entries are dequeued and dropped here rather than being removed
                    // from the queue at cancel time.
                    TaskState ts = _taskFlow[i].Dequeue();
                    if (ts.isNeedLoad) // 在队列中不能移除的任务，加载
                    {
                        ts.isPopTask = true;
                        return new TaskInfo(ts.loadParam, ts.isUpRICTypeLoad);
                    }
                }
            }
            return null;
        }

        // 取消频繁加载任务
        public void CancelTask(string resPath, ResManager.LoadFinished onLoaded)
        {
            TaskSetState tss = null;
            _taskSets.TryGetValue(resPath, out tss);
            if (tss != null)
            {
                if (tss.reqs != null)
                {
                    List<LoadParam> loadParams = tss.reqs;
                    List<int> loadParamsNeedRemoveIndex = new List<int>();
                    int reqsCount = loadParams.Count;
                    for (int i = 0; i < reqsCount; i++)
                    {
                        // Delegate equality matches the same method and target, so every
                        // registration of that handler is collected. Example: reqs [A, B, A]
                        // cancelling A collects indices 0 and 2.
                        if (loadParams[i].onLoaded == onLoaded)
                        {
                            loadParamsNeedRemoveIndex.Add(i);
                        }
                    }

                    int reqsNeedRemoveCount = loadParamsNeedRemoveIndex.Count;
                    // Removing from the highest index down keeps the earlier indices valid: index
                    // 2 goes first, then 0, leaving [B].
                    for (int i = reqsNeedRemoveCount - 1; i >= 0; i--)
                    {
                        loadParams.RemoveAt(loadParamsNeedRemoveIndex[i]);
                    }
                    if (loadParams.Count == 0) // 上面循环语句用以分批去掉同一资源的回调，如果剩余为零代表自然不需要加载
                    {
                        tss.pTS.isNeedLoad = false; // 预载入情况下，如果加载还没开始先取消加载(抢先载入，重复请求载入)
                        // A task already handed out keeps its set, so PopTaskSetState can still
                        // collect it when that load ends.
                        if (tss.pTS.isPopTask == false)
                        {
                            _taskSets.Remove(resPath);
                        }
                        ResUpRICTLoadHelper.Instance().EndUpRICTLoadTask(resPath);
                    }
                    // reqsCount is the size before removal, so this warns when the path had no
                    // requests or none matched the callback.
                    if (reqsCount == 0 || reqsNeedRemoveCount == 0)
                    {
                        Logger.Warning("CancelTask not in TaskData!({0}:{1} - {2}/{3})", resPath, onLoaded, reqsCount, reqsNeedRemoveCount);
                    }
                    if (reqsNeedRemoveCount > 1)
                    {
                        Logger.Warning("CancelTask cancel {0}TaskData!({1}:{2})", reqsNeedRemoveCount, resPath, onLoaded);
                    }
                }
                else
                {
                    Logger.Error("_taskSets Data error!({0}:{1})", resPath, onLoaded);
                }
            }
        }

        // 查询调用给定路径资源所载入的内容处，对应的资源具体需求格式
        public RIContentType GetCurUpestRICType(string resPath)
        {
            TaskSetState tss = null;
            if (_taskSets.TryGetValue(resPath, out tss))
            {
                return tss.curUpestRICType;
            }
            Logger.Error("{0} not exist in TaskSetState!, return RIContentType.RICT_UNDEFINE", resPath);
            return RIContentType.RICT_UNDEFINE;
        }

        // 载入结果弹出
        public TaskSetInfo PopTaskSetState(string resPath)
        {
            TaskSetInfo tsInfo = new TaskSetInfo(false, null);
            TaskSetState tss = null;
            if (_taskSets.TryGetValue(resPath, out tss))
            {
                // With the set removed, a later PushTask for this path starts a fresh queued task.
                _taskSets.Remove(resPath);
                tsInfo.isNeedCache = tss.isNeedCache;
                tsInfo.reqs = tss.reqs;
            }
            return tsInfo;
        }
    }
}
