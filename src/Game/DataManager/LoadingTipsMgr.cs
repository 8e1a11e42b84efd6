/*
 * Keeps one shared instance whose Init coroutine waits for SimpleLoader to fetch the loading-tips
 * data file and logs the file path if the loader reports a failure.
 */
using System.Collections;
using System.Collections.Generic;
using Zero.ZeroEngine.Base;

namespace Game.DataManager
{
    public class LoadingTipsMgr
    {
        private Dictionary<uint, object> _tipsDict;

        private LoadingTipsMgr() { }
        /// <summary>
        /// Created eagerly on first use of the class; the private constructor keeps this the only
        /// instance.
        /// </summary>
        private static readonly LoadingTipsMgr _instance = new LoadingTipsMgr();
        public static LoadingTipsMgr instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Must be driven as a coroutine: the first yield waits until the load coroutine started
        /// through CoroutineMgr finishes, so code resuming after Init sees the load completed or
        /// failed.
        /// </summary>
        public IEnumerator Init()
        {
            yield return CoroutineMgr.instance.StartCorountine(SimpleLoader.instance.Load(GameCommPaths.LoadingTipsDataFilePath, (UnityEngine.Object obj, UnityEngine.WWW www) =>
            {
            }, (msg) =>
            {
                Logger.Error("文件加载失败，url：{0}", GameCommPaths.LoadingTipsDataFilePath);
            }));
            yield return true;
        }

        public string GetRandomTips()
        {
            return string.Empty;
        }
    }
}
