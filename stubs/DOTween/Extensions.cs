// Stand-in for DOTween's extension methods: control, settings and the Transform shortcuts that the game calls.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween
        {
            if (t.active && !(t.isComplete && !t.isBackwards))
            {
                t.isPlaying = true;
            }
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.isPlaying = false;
            return t;
        }

        public static void PlayForward(this Tween t)
        {
            t.isBackwards = false;
            t.Play();
        }

        public static void PlayBackwards(this Tween t)
        {
            if (t.active && t.position > 0f)
            {
                t.isBackwards = true;
                t.isComplete = false;
                t.isPlaying = true;
            }
        }

        /// Back to the start values, then plays forward.
        public static void Restart(this Tween t, bool includeDelay = true)
        {
            // The includeDelay argument is never read: tweens in this stub have no delay, whereas
            // in DOTween it decides whether a delay set on the tween is played again.
            if (!t.active)
            {
                return;
            }
            t.isComplete = false;
            t.isBackwards = false;
            t.Goto(0f);
            t.isPlaying = true;
        }

        /// Kills the tween; with complete, it first jumps to its end and calls back.
        public static void Kill(this Tween t, bool complete = false)
        {
            if (!t.active)
            {
                return;
            }
            if (complete)
            {
                t.Complete();
            }
            t.active = false;
        }

        public static bool IsActive(this Tween t)
        {
            return t.active;
        }

        public static bool IsPlaying(this Tween t)
        {
            return t.active && t.isPlaying;
        }

        public static bool IsComplete(this Tween t)
        {
            return t.active && t.isComplete;
        }
    }

    public static class TweenSettingsExtensions
    {
        /// With false the tween stays after it completes, so it can be restarted.
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(t);
            return s;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position, v => target.position = snapping ? Snap(v) : v, endValue, duration);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position.y, y =>
            {
                Vector3 p = target.position;
                p.y = snapping ? Mathf.Round(y) : y;
                target.position = p;
            }, endValue, duration);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            // The mode argument is ignored here, whereas DOTween uses it to choose how the
            // rotation is interpolated, for example the shortest way round with Fast.
            return DOTween.To(() => target.rotation, q => target.rotation = q, endValue, duration);
        }

        static Vector3 Snap(Vector3 v)
        {
            return new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
        }
    }
}
