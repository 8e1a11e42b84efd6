using System.Collections;
using UnityEngine;

/// <summary>
/// 协程管理器: 常驻的隐藏物体, 替普通类启动协程, 返回的 Coroutine 可以被等待
/// </summary>
public class CoroutineMgr : MonoBehaviour
{
    private static CoroutineMgr _instance;

    public static CoroutineMgr instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("CoroutineMgr");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<CoroutineMgr>();
            }
            return _instance;
        }
    }

    public Coroutine StartCorountine(IEnumerator routine)
    {
        return StartCoroutine(routine);
    }
}
