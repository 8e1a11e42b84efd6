/*
 * Starts coroutines on CoroutineHelper.Instance() when persistent, otherwise on an empty Runner
 * component attached to a lazily created scene object.
 */
using System.Collections;
using UnityEngine;
using Zero.ZeroEngine.Base;

namespace Plugins.Managers
{
    /// <summary>
    /// 协程管理: 在隐藏物体上启动协程; persistent 的跑在常驻的 CoroutineHelper 上 (切换场景不停)
    /// </summary>
    public static class CoroutineManager
    {
        public class Runner : MonoBehaviour
        {
        }

        private static Runner _sceneRunner;

        public static Coroutine StartCoroutine(IEnumerator routine, bool persistent)
        {
            if (persistent)
            {
                return CoroutineHelper.Instance().StartCoroutine(routine);
            }
            // A destroyed Runner compares equal to null in Unity, so a new one is made after the
            // old one is lost to a scene change.
            if (_sceneRunner == null)
            {
                _sceneRunner = new GameObject("CoroutineManager").AddComponent<Runner>();
            }
            return _sceneRunner.StartCoroutine(routine);
        }
    }
}
