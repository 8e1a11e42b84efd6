using System.Collections;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
    /// <summary>
    /// 协程助手: 常驻的隐藏物体, 替不是 MonoBehaviour 的类 (如资源加载器) 跑协程
    /// </summary>
    public class CoroutineHelper : MonoBehaviour
    {
        private static CoroutineHelper _instance;

        public static CoroutineHelper Instance()
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("CoroutineHelper");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<CoroutineHelper>();
            }
            return _instance;
        }

        /// <summary>
        /// 启动协程; groupName 是调用方的名字 (资源加载都用 ResManagerConfig.coroutineName)
        /// </summary>
        public Coroutine StartCoroutine(string groupName, IEnumerator routine)
        {
            return StartCoroutine(routine);
        }
    }
}
