/*
 * Runs callbacks after a delay in seconds: the static entry lazily creates one shared component on
 * a new GameObject, and its Update counts entries down by frame time.
 */
using System.Collections.Generic;
using UnityEngine;


public class DelayTool : MonoBehaviour
{
    public delegate void delayCallBack();

    public static DelayTool instance;

    public struct delayUnit
    {
        public delayCallBack callback;
        public float time;
    }
    private List<delayUnit> _callList = new List<delayUnit>();

    public static void delayFunc(float time, delayCallBack callback)
    {
        if (instance == null)
        {
            GameObject go = new GameObject("mono");
            instance = go.AddComponent<DelayTool>();
        }

        instance.delay(time, callback);
    }

    public void delay(float time, delayCallBack callback)
    {
        delayUnit du = new delayUnit();
        du.callback = callback;
        du.time = time;
        _callList.Add(du);
    }

    private void Update()
    {
        var len = _callList.Count;
        // Iterating backwards keeps RemoveAt from shifting unvisited entries, and entries added by
        // a callback lie past len and wait for the next frame.
        for (var i = len - 1; i >= 0; i--)
        {
            var du = _callList[i];
            du.time -= Time.deltaTime;

            if (du.time <= 0)
            {
                du.callback();
                _callList.RemoveAt(i);
            }
            else 
            {
                // delayUnit is a struct, so the decremented copy must be stored back.
                _callList[i] = du;
            }
        }
    }
}
