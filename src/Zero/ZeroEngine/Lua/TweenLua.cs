/*
 * Exposes DOTween to Lua. TweenLua wraps one Tween and forwards playback and query calls to it,
 * and DOTweenLua's static factories build a tween from getter and setter delegates and return it
 * wrapped. Numeric getters, setters, end values and durations are typed as double to match Lua
 * numbers, then narrowed to float before they reach DOTween. A wrapper keeps its tween for life,
 * so after Kill its IsActive reports false.
 */
using DG.Tweening;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

namespace Zero.ZeroEngine.Lua
{
    public class TweenLua
    {
        /// <summary>
        /// Set only in the constructor, so each wrapper controls exactly one tween.
        /// </summary>
        private Tween _tween;
        public TweenLua(Tween tween)
        {
            _tween = tween;
        }
        public void Play()
        {
            _tween.Play();
        }
        public void Restart()
        {
            // Rewinds to the start and plays again.
            _tween.Restart();
        }
        public void PlayForward()
        {
            _tween.PlayForward();
        }
        public void PlayBackwards()
        {
            _tween.PlayBackwards();
        }
        public void Pause()
        {
            _tween.Pause();
        }
        /// <summary>
        /// Returns false once the tween is killed, or once it has completed and been auto-killed,
        /// which DOTween does by default.
        /// </summary>
        public bool IsActive()
        {
            return _tween.IsActive();
        }
        public bool IsPlaying()
        {
            return _tween.IsPlaying();
        }
        public bool IsComplete()
        {
            return _tween.IsComplete();
        }
        public void Kill(bool compelte)
        {
            // With compelte true, DOTween first jumps the tween to its end, so the setter sees the
            // final value before the tween is killed.
            _tween.Kill(compelte);
        }


    }



    /// <summary>
    /// Derives from DOTween, but every factory calls DOTween's static methods explicitly.
    /// </summary>
    public class DOTweenLua : DOTween
    {
        /// <summary>
        /// Delegates typed with double let Lua functions be passed as getter and setter; ToGetSet
        /// and ToSet adapt them to DOTween's float ones.
        /// </summary>
        public delegate double DOGetter();
        public delegate void DOSetter(double value);
        public static TweenLua ToGetSet(DOGetter getter, DOSetter setter, double endValue, double durating)
        {
            // Reads through the getter and narrows the result to float; the end value is narrowed
            // too, so 16777217 becomes 16777216.
            Tween tween = DOTween.To(() =>
            {
                return (float)getter();

            }, value =>
            {
                setter((double)value);
            }, (float)endValue, (float)durating);
            return new TweenLua(tween);
        }
        public static TweenLua ToSet(DOSetter setter, double startValue, double endValue, double durating)
        {

            // This overload has no getter, so the tween starts at startValue whatever the target's
            // current value is, and each float step is widened back to double for setter.
            Tween tween = DOTween.To(value =>
            {
                setter(value);

            }, (float)startValue, (float)endValue, (float)durating);
            return new TweenLua(tween);
        }


        public delegate RectOffset DOGetterRectOffset();
        public delegate void DOSetterRectOffset(RectOffset value);


        /// <summary>
        /// The remaining factories follow the same pattern with typed delegates, and only the
        /// duration is narrowed.
        /// </summary>
        public static TweenLua ToRectOffset(DOGetterRectOffset getter, DOSetterRectOffset setter, RectOffset endValue, double durating)
        {
            Tween tween = DOTween.To(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, endValue, (float)durating);
            return new TweenLua(tween);
        }

        public delegate Rect DOGetterRect();
        public delegate void DOSetterRect(Rect value);


        public static TweenLua ToRect(DOGetterRect getter, DOSetterRect setter, Rect endValue, double durating)
        {
            Tween tween = DOTween.To(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, endValue, (float)durating);
            return new TweenLua(tween);
        }
        public delegate Color DOGetterColor();
        public delegate void DOSetterColor(Color value);


        public static TweenLua ToColor(DOGetterColor getter, DOSetterColor setter, Color endValue, double durating)
        {
            Tween tween = DOTween.To(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, endValue, (float)durating);
            return new TweenLua(tween);
        }



        public delegate Quaternion DOGetterQuaternion();
        public delegate void DOSetterQuaternion(Quaternion value);


        /// <summary>
        /// endValue is a Vector3 of Euler angles, which DOTween's quaternion overload takes in
        /// place of a Quaternion.
        /// </summary>
        public static TweenLua ToQuaternion(DOGetterQuaternion getter, DOSetterQuaternion setter, Vector3 endValue, double durating)
        {
            Tween tween = DOTween.To(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, endValue, (float)durating);
            return new TweenLua(tween);
        }

        public delegate Vector4 DOGetterVector4();
        public delegate void DOSetterVector4(Vector4 value);

        public static TweenLua ToVector4(DOGetterVector4 getter, DOSetterVector4 setter, Vector4 endValue, double durating)
        {
            Tween tween = DOTween.To(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, endValue, (float)durating);
            return new TweenLua(tween);
        }
        public delegate Vector3 DOGetterVector3();
        public delegate void DOSetterVector3(Vector3 value);


        public static TweenLua ToVector3(DOGetterVector3 getter, DOSetterVector3 setter, Vector3 endValue, double durating)
        {
            Tween tween = DOTween.To(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, endValue, (float)durating);
            return new TweenLua(tween);
        }
        public delegate Vector2 DOGetterVector2();
        public delegate void DOSetterVector2(Vector2 value);


        public static TweenLua ToVector2(DOGetterVector2 getter, DOSetterVector2 setter, Vector2 endValue, double durating)
        {
            Tween tween = DOTween.To(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, endValue, (float)durating);
            return new TweenLua(tween);
        }


        public delegate string DOGetterStr();
        public delegate void DOSetterStr(string value);


        public static TweenLua ToStr(DOGetterStr getter, DOSetterStr setter, string endValue, double durating)
        {

            // DOTween's string overload changes the text from the getter's current string toward
            // endValue over the duration.
            Tween tween = DOTween.To(() =>
            {
                return getter();


            }, value =>
            {
                setter(value);
            }, endValue, (float)durating);
            return new TweenLua(tween);
        }

        public static TweenLua ToArray(DOGetterVector3 getter, DOSetterVector3 setter, Vector3[] endValue, double[] durating)
        {
            // Durations are narrowed one by one; endValue[i] is reached ftemp[i] seconds after the
            // previous point, so durations [1, 0.5] take 1.5 seconds in all.
            float[] ftemp = new float[durating.Length];
            for (int i = 0; i < durating.Length; i++) ftemp[i] = (float)durating[i];
            Tween tween = DOTween.ToArray(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, endValue, ftemp);
            return new TweenLua(tween);
        }

        public static TweenLua ToAxis(DOGetterVector3 getter, DOSetterVector3 setter, double endValue, double durating, AxisConstraint ax)
        {
            // Only the axis chosen by ax moves to endValue: with AxisConstraint.Y and 5, x and z
            // keep their values and y goes to 5.
            Tween tween = DOTween.ToAxis(() =>
            {
                return getter();

            }, value =>
            {
                setter(value);
            }, (float)endValue, (float)durating, ax);
            return new TweenLua(tween);
        }
    }
}
