/*
 * Drives timed full-screen effects on the main camera, a radial blur or a gray fade, and also
 * declares small generic holders for two or three values. The static entry points store one shared
 * effect state (type, durations, gray range, blur center), so only one effect runs at a time. The
 * caller must call the static update every frame to advance the timers and push values into the
 * single component instance. That instance keeps the applied type, position and amount, and
 * OnRenderImage blits through m_Material only while it is non-null.
 */
using UnityEngine;

namespace Core.Utils
{
    public class PostFXUtils : MonoBehaviour
    {
        public const int POST_FX_OFF = 0;

        public const int POST_FX_RADIAL_BLUR = 1;

        public const int POST_FX_GRAY = 2;

        /// <summary>
        /// Static and shared by all instances; initMaterial sets it to null when the effect is
        /// switched off, and OnRenderImage does no work while it is null.
        /// </summary>
        private static Material m_Material = null;

        /// <summary>
        /// Set by the first getPostFX; Unity's overloaded null check treats a destroyed component
        /// as null, so a new one is added on the next call.
        /// </summary>
        private static PostFXUtils _instance = null;

        /// <summary>
        /// Type the component has applied, which can differ from the requested _type; setPostFX
        /// compares against it so a repeated request for the same type does not run initMaterial
        /// again.
        /// </summary>
        private int _postType = 0;

        private Vector3 _pos = Vector3.zero;

        private float _value = 0f;

        /// <summary>
        /// Total duration of the running effect; zero means the timed phase is over. _timer counts
        /// down from it, so _timer / _time is the fraction of time left.
        /// </summary>
        private static float _time;

        private static float _timer;

        private static float _pow;

        private static float _amount;

        /// <summary>
        /// Effect requested through the static API; update branches on this value alone.
        /// </summary>
        private static int _type;

        private static Vector2 _center;

        private static float _gray_delay_time;
        private static float _gray_from;
        private static float _gray_to;
        private static bool _gray_autoend;


        /// <summary>
        /// Returns null while there is no Camera.main, and every static helper below dereferences
        /// the result without a check.
        /// </summary>
        public static PostFXUtils getPostFX()
        {
            if (_instance == null)
            {
                if (Camera.main != null)
                {
                    _instance = Camera.main.gameObject.AddComponent<PostFXUtils>();
                }
            }

            return _instance;
        }

        public static void postFXRadialBlur(float time, float pow, float amount, Vector2 center)
        {
            // While a blur is running, a new request is dropped, so it cannot restart or extend
            // the current blur.
            if (_type == POST_FX_RADIAL_BLUR)
            {
                return;
            }

            // A non-positive time leaves all state unchanged. Otherwise the blur starts on the
            // next update, which switches the instance over through setPostFX_RadialBlur.
            if (time > 0)
            {
                _type = POST_FX_RADIAL_BLUR;
                _time = _timer = time;
                _amount = amount;
                _pow = pow;
                _center = center;
            }
        }

        public static void postFXGray(float delayTime, float lastTime, float from, float to, bool auto_end)
        {
            // A non-positive duration with auto_end switches the component off at once and starts
            // no fade.
            if (lastTime <= 0 && auto_end)
            {
                getPostFX().setPostFX(POST_FX_OFF);
                return;
            }

            // With a zero delay a running gray effect is replaced, because stopPostFX clears _type
            // and the block below then initialises again. With a positive delay a running gray
            // effect is kept and the request is dropped.
            if (delayTime <= 0 && _type == POST_FX_GRAY)
            {
                PostFXUtils.stopPostFX();
            }
                
            // A running radial blur is overridden here, because its type is not gray.
            if (_type != POST_FX_GRAY)
            {
                _type = POST_FX_GRAY;
                _time = _timer = lastTime;
                _gray_delay_time = delayTime;
                // A zero delay applies the gray type right away; otherwise update applies it once
                // the delay has run out.
                if (_gray_delay_time == 0)
                {
                    getPostFX().setPostFX(POST_FX_GRAY);
                    getPostFX().setPostFx_Gray(_gray_from);
                }
                _gray_from = from;
                _gray_to = to;
                _gray_autoend = auto_end;
            }
        }

        public static void stopPostFX()
        {
            _type = POST_FX_OFF;
            getPostFX().setPostFX(POST_FX_OFF);
        }

        /// <summary>
        /// Uses Time.deltaTime, so the caller must call it once per frame; it changes only the
        /// static state and the one component instance.
        /// </summary>
        public static void update()
        {
            if (_type == POST_FX_GRAY)
            {
                // Delay phase: the fade timer does not move until the delay is used up.
                if (_gray_delay_time > 0)
                {
                    _gray_delay_time -= Time.deltaTime;
                    if (_gray_delay_time <= 0)
                    {
                        getPostFX().setPostFX(POST_FX_GRAY);
                        getPostFX().setPostFx_Gray(_gray_from);
                    }
                }
                else if(_time > 0)
                {
                    _timer -= Time.deltaTime;
                    if (_timer <= 0)
                    {
                        _time = 0;
                        getPostFX().setPostFx_Gray(_gray_to);
                        // Without auto_end the gray stays at _gray_to and _type stays gray, so
                        // later postFXGray calls with a positive delay are ignored until
                        // stopPostFX.
                        if (_gray_autoend)
                        {
                            _type = POST_FX_OFF;
                            getPostFX().setPostFX(POST_FX_OFF);
                        }
                    }
                    else
                    {
                        // Linear fade by the elapsed fraction, e.g. from 0, to 1, _time 2 and
                        // _timer 0.5 give 0 + 1 * (1 - 0.25) = 0.75.
                        float value = _gray_from + (_gray_to - _gray_from) * (1f - (_timer / _time));
                        getPostFX().setPostFx_Gray(value);
                    }
                }
            }
            else if (_type == POST_FX_RADIAL_BLUR)
            {
                if (_time > 0)
                {
                    _timer -= Time.deltaTime;
                    if (_timer <= 0)
                    {
                        _time = 0;
                        _type = POST_FX_OFF;
                        getPostFX().setPostFX(POST_FX_OFF);
                    }
                    else
                    {
                        // Strength falls from _amount toward zero as the remaining fraction
                        // shrinks, e.g. _pow 2, _amount 10 and half the time left give 10 * 0.25 =
                        // 2.5.
                        float value = Mathf.Pow(_timer / _time, _pow);
                        getPostFX().setPostFX_RadialBlur(_center, _amount * value);
                    }
                }
            }
        }

        private void setPostFx_Gray(float value)
        {
            _value = value;
        }

        /// <summary>
        /// Switches the component to radial blur only when it is not already on it, so calling it
        /// every frame does not run initMaterial again.
        /// </summary>
        private void setPostFX_RadialBlur(Vector2 center, float amount)
        {
            _pos = center;
            _value = amount;
            if (_postType != POST_FX_RADIAL_BLUR)
            {
                setPostFX(POST_FX_RADIAL_BLUR);
            }
        }


        /// <summary>
        /// Only a change of type reaches initMaterial. Switching to POST_FX_OFF there clears the
        /// shared material and disables the component.
        /// </summary>
        public void setPostFX(int type)
        {
            enabled = false;
            if (_postType != type)
            {
                if (!enabled)
                {
                    enabled = true;
                }

                _postType = type;
                initMaterial(_postType);
            }
        }

        protected void initMaterial(int type)
        {
            switch (type)
            {
                case POST_FX_OFF:
                    {
                        m_Material = null;
                        enabled = false;
                        break;
                    }
                case POST_FX_RADIAL_BLUR:
                    {
                        break;
                    }
                case POST_FX_GRAY:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies the frame into a 512x256 bilinear temporary buffer, sets the material values,
        /// then blits the buffer to the destination through the material. The temporary texture is
        /// released in the same call.
        /// </summary>
        private void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            if (m_Material != null)
            {
                int width = 512;
                int hight = 256;
                RenderTexture buffer = RenderTexture.GetTemporary(width, hight, 0);
                buffer.filterMode = FilterMode.Bilinear;
                Graphics.Blit(source, buffer);
                setMatValue(buffer);
                Graphics.Blit(buffer, destination, m_Material);
                RenderTexture.ReleaseTemporary(buffer);
            }
        }

        /// <summary>
        /// Gray sets only _Amount; Graphics.Blit binds its source buffer as the material's _MainTex
        /// in both cases.
        /// </summary>
        private void setMatValue(RenderTexture buffer)
        {
            switch (_postType)
            {
                case POST_FX_RADIAL_BLUR:
                    {
                        m_Material.SetTexture("_MainTex", buffer);
                        m_Material.SetVector("_CenterPos", _pos);
                        m_Material.SetFloat("_Amount", _value);
                        break;
                    }
                case POST_FX_GRAY:
                    {
                        m_Material.SetFloat("_Amount", _value);
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// A class, not a value type, so assigning an instance shares one object and changes through
    /// any reference are seen by all.
    /// </summary>
    public class XStruct<T1, T2>
    {
        public T1 value1;
        public T2 value2;

        public XStruct(T1 val1, T2 val2)
        {
            this.value1 = val1;
            this.value2 = val2;
        }
    }

    /// <summary>
    /// Adds a third public value; the base constructor fills the first two.
    /// </summary>
    public class XStruct<T1, T2, T3> : XStruct<T1, T2>
    {
        public T3 value3;

        public XStruct(T1 val1, T2 val2, T3 val3)
            : base(val1, val2)
        {
            this.value3 = val3;
        }
    }
}
