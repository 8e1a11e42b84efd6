using System.Collections;
using UnityEngine;
using Zero.ZeroEngine.Base;

/// <summary>
/// 协程管理器: 替普通类启动协程 (跑在常驻的 CoroutineHelper 上), 返回的 Coroutine 可以被等待
/// </summary>
public class CoroutineMgr
{
    private static readonly CoroutineMgr _instance = new CoroutineMgr();

    public static CoroutineMgr instance
    {
        get { return _instance; }
    }

    public Coroutine StartCorountine(IEnumerator routine)
    {
        return CoroutineHelper.Instance().StartCoroutine(routine);
    }
}
