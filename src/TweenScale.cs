/*
 * Scales its object uniformly along an AnimationCurve from a start value to a target value once
 * SetTweenScaleStart is called, then sets the exact target.
 */
using DG.Tweening;
using UnityEngine;

public class TweenScale : MonoBehaviour
{
    public AnimationCurve animCurve;
    private Vector3 _defaultScale = Vector3.one;
    private float _startScale;
    private float _targetScale;
    private Vector3 _scale = Vector3.one;
    private float _startTime;
    public float endTime = 0.3f;
    private bool isTweenScaleStop = true;

    public void SetTweenScaleStart(float startScale, float targetScale)
    {
        _startTime = Time.time;
        _startScale = startScale;
        _targetScale = targetScale;
        // An existing curve keeps its shape and timing: the first key becomes startScale at time
        // 0, and the last keeps its time but takes targetScale. A curve with fewer than two keys
        // is replaced by one running from 0 to endTime.
        if (animCurve.length >= 2)
        {
            // 比例发生变化
            animCurve.RemoveKey(0);
            animCurve.AddKey(0.0f, startScale);
            float time = animCurve[animCurve.length - 1].time;
            animCurve.RemoveKey(animCurve.length - 1);
            animCurve.AddKey(time, targetScale);
        }
        else
        {
            animCurve = new AnimationCurve();
            animCurve.AddKey(0, startScale);
            animCurve.AddKey(endTime, targetScale);
        }
        isTweenScaleStop = false;
    }

    void Update()
    {
        if (!isTweenScaleStop)
        {
            // Evaluates until the elapsed time passes the last key's time; with a new curve and
            // endTime 0.3 that is 0.3 seconds, after which the target scale is set and the tween
            // stops.
            if (Time.time - _startTime <= animCurve[animCurve.length - 1].time)
            {
                _scale = animCurve.Evaluate(Time.time - _startTime) * Vector3.one;
                transform.localScale = _scale;
            }
            else
            {
                isTweenScaleStop = true;
                transform.localScale = _targetScale * Vector3.one;
            }
        }
    }
}
