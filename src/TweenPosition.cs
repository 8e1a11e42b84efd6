/*
 * Pulls an object from its position toward a target object, then hides the object carrying this
 * component and calls onDisappear with the moved object. SetTweenPosition starts the tween once.
 */
using UnityEngine;

/// <summary>
/// 设置/动态更改坐标位置
/// </summary>
public class TweenPosition : MonoBehaviour
{
    private UnityEngine.GameObject startGO;
    private GameObject targetGO;
    private Vector3 DefaultPosition = Vector3.zero;
    public float duration = 0.5f;
    private float _startTime;
    public delegate void DisappearHandle(UnityEngine.GameObject go);
    public DisappearHandle onDisappear;

    void Start()
    {
        // Stays idle until SetTweenPosition enables it; a tween set before Start keeps running.
        if (startGO == null)
            enabled = false;
    }

    /// <summary>
    /// 设置坐标Tween
    /// </summary>
    public void SetTweenPosition(GameObject sObj, GameObject tObj)
    {
        // A tween that is already running is neither restarted nor redirected.
        if (!enabled)
        {
            enabled = true;
            _startTime = Time.time;
            DefaultPosition = sObj.transform.position;
            startGO = sObj;
            targetGO = tObj;
        }
    }

    void Update()
    {
        if (Time.time - _startTime < duration && targetGO != null)
        {
            // The factor reaches 1 after 0.1 seconds and Lerp clamps it, so the object then sits
            // on the target's current position until duration (0.5 by default) runs out.
            startGO.transform.position = Vector3.Lerp(DefaultPosition, targetGO.transform.position, (Time.time - _startTime) * 10);
        }
        else
        {
            // Also reached when the target is destroyed. The object hidden is this component's
            // own, which is the moved object when an object tweens itself.
            gameObject.gameObject.SetActive(false);
            enabled = false;
            if (onDisappear != null)
                onDisappear(startGO);
        }
    }
}
