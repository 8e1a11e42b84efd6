// Stand-in for DOTween's entry class: creates tweens and runs them on the player loop.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T pNewValue);

    /// The hidden behaviour whose Update moves every playing tween on.
    internal class DOTweenComponent : MonoBehaviour, IDOTweenInit
    {
        internal readonly List<Tween> tweens = new List<Tween>();

        public IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity)
        {
            tweens.Capacity = Math.Max(tweens.Count, tweenersCapacity + sequencesCapacity);
            return this;
        }

        void Update()
        {
            float dt = Time.deltaTime;
            foreach (Tween t in tweens.ToArray())
            {
                try
                {
                    t.Step(dt);
                }
                catch (Exception e)
                {
                    // Safe mode: a tween whose target fails is killed, the others go on.
                    t.active = false;
                    Debug.LogWarning("DOTween: a tween was killed: " + e.Message);
                }
            }
            tweens.RemoveAll(t => !t.active || t.sequenceParent != null);
        }
    }
}

namespace DG.Tweening
{
    public interface IDOTweenInit
    {
        IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity);
    }

    /// <summary>
    /// DOTween's AxisConstraint also has None (0) and W (16); this stub has only the three axes.
    /// </summary>
    public enum AxisConstraint
    {
        X = 2,
        Y = 4,
        Z = 8
    }

    /// <summary>
    /// Only Fast is declared here; DOTween's RotateMode also has FastBeyond360, WorldAxisAdd and
    /// LocalAxisAdd.
    /// </summary>
    public enum RotateMode
    {
        Fast
    }

    public class DOTween
    {
        static DOTweenComponent s_Runner;

        static DOTweenComponent Runner
        {
            get
            {
                // The runner goes with its scene; a new one starts with no tweens.
                if (s_Runner == null)
                {
                    GameObject go = new GameObject("[DOTween]");
                    go.hideFlags = HideFlags.HideAndDontSave;
                    UnityEngine.Object.DontDestroyOnLoad(go);
                    s_Runner = go.AddComponent<DOTweenComponent>();
                }
                return s_Runner;
            }
        }

        /// <summary>
        /// The argument is ignored here, while DOTween's Init uses it to set whether tweens are
        /// recycled by default.
        /// </summary>
        public static IDOTweenInit Init(bool? recycleAllByDefault = null)
        {
            return Runner;
        }

        internal static T Add<T>(T t) where T : Tween
        {
            Runner.tweens.Add(t);
            return t;
        }

        static Tweener Lerp<T>(DOGetter<T> getter, DOSetter<T> setter, float duration, Func<T, float, T> value)
        {
            T start = default(T);
            return Add(new Tweener(duration, () => start = getter(), t => setter(value(start, t))));
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Lerp(getter, setter, duration, (s, t) => s + (endValue - s) * t);
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            return Add(new Tweener(duration, () => { }, t => setter(startValue + (endValue - startValue) * t)));
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Lerp(getter, setter, duration, (s, t) => s + (endValue - s) * t);
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Lerp(getter, setter, duration, (s, t) => s + (endValue - s) * t);
        }

        public static Tweener To(DOGetter<Vector4> getter, DOSetter<Vector4> setter, Vector4 endValue, float duration)
        {
            return Lerp(getter, setter, duration, (s, t) => s + (endValue - s) * t);
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Lerp(getter, setter, duration, (s, t) => s + (endValue - s) * t);
        }

        public static Tweener To(DOGetter<Rect> getter, DOSetter<Rect> setter, Rect endValue, float duration)
        {
            return Lerp(getter, setter, duration, (s, t) => new Rect(s.x + (endValue.x - s.x) * t, s.y + (endValue.y - s.y) * t,
                s.width + (endValue.width - s.width) * t, s.height + (endValue.height - s.height) * t));
        }

        /// Each side moves in whole pixels; the setter gets a new RectOffset each step.
        public static Tweener To(DOGetter<RectOffset> getter, DOSetter<RectOffset> setter, RectOffset endValue, float duration)
        {
            return Lerp(getter, setter, duration, (s, t) => new RectOffset(Step(s.left, endValue.left, t), Step(s.right, endValue.right, t),
                Step(s.top, endValue.top, t), Step(s.bottom, endValue.bottom, t)));
        }

        static int Step(int from, int to, float t)
        {
            return Mathf.RoundToInt(from + (to - from) * t);
        }

        /// Turns to the rotation given as Euler angles, the short way.
        public static Tweener To(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration)
        {
            Quaternion end = Quaternion.Euler(endValue);
            return Lerp(getter, setter, duration, (s, t) => Quaternion.SlerpUnclamped(s, end, t));
        }

        /// Writes the end text over the start text, one character after another.
        public static Tweener To(DOGetter<string> getter, DOSetter<string> setter, string endValue, float duration)
        {
            string end = endValue ?? string.Empty;
            return Lerp(getter, setter, duration, (s, t) =>
            {
                string start = s ?? string.Empty;
                int n = Mathf.Clamp((int)(end.Length * t + 0.0001f), 0, end.Length);
                return end.Substring(0, n) + (start.Length > n ? start.Substring(n) : string.Empty);
            });
        }

        /// Moves through the points in turn, each leg taking its own duration.
        public static Tweener ToArray(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3[] endValues, float[] durations)
        {
            int legs = Math.Min(endValues.Length, durations.Length);
            float total = 0f;
            for (int i = 0; i < legs; i++)
            {
                total += durations[i];
            }
            Vector3 start = Vector3.zero;
            return Add(new Tweener(total, () => start = getter(), t =>
            {
                float time = t * total;
                Vector3 from = start;
                for (int i = 0; i < legs; i++)
                {
                    if (time <= durations[i] || i == legs - 1)
                    {
                        float k = durations[i] > 0f ? Mathf.Clamp01(time / durations[i]) : 1f;
                        setter(from + (endValues[i] - from) * k);
                        return;
                    }
                    time -= durations[i];
                    from = endValues[i];
                }
            }));
        }

        /// Tweens one axis of a vector; the other axes keep the values they have.
        public static Tweener ToAxis(DOGetter<Vector3> getter, DOSetter<Vector3> setter, float endValue, float duration, AxisConstraint axisConstraint = AxisConstraint.X)
        {
            float start = 0f;
            return Add(new Tweener(duration, () => start = Axis(getter(), axisConstraint), t =>
            {
                Vector3 v = getter();
                float a = start + (endValue - start) * t;
                if (axisConstraint == AxisConstraint.X) v.x = a;
                else if (axisConstraint == AxisConstraint.Y) v.y = a;
                else if (axisConstraint == AxisConstraint.Z) v.z = a;
                setter(v);
            }));
        }

        static float Axis(Vector3 v, AxisConstraint axis)
        {
            return axis == AxisConstraint.Y ? v.y : axis == AxisConstraint.Z ? v.z : v.x;
        }

        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }
    }
}
