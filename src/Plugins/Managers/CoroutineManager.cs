using System.Collections;
using UnityEngine;

namespace Plugins.Managers
{
    /// <summary>
    /// 协程管理: 在隐藏物体上启动协程; persistent 的跑在常驻物体上 (切换场景不停)
    /// </summary>
    public static class CoroutineManager
    {
        public class Runner : MonoBehaviour
        {
        }

        private static Runner _persistentRunner;
        private static Runner _sceneRunner;

        public static Coroutine StartCoroutine(IEnumerator routine, bool persistent)
        {
            if (persistent)
            {
                if (_persistentRunner == null)
                {
                    _persistentRunner = CreateRunner(true);
                }
                return _persistentRunner.StartCoroutine(routine);
            }
            if (_sceneRunner == null)
            {
                _sceneRunner = CreateRunner(false);
            }
            return _sceneRunner.StartCoroutine(routine);
        }

        private static Runner CreateRunner(bool persistent)
        {
            GameObject go = new GameObject("CoroutineManager");
            if (persistent)
            {
                Object.DontDestroyOnLoad(go);
            }
            return go.AddComponent<Runner>();
        }
    }
}
