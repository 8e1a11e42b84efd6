// Stand-in for the vp_Timer script: delayed calls run by a hidden behaviour on the player loop.
using System.Collections.Generic;
using UnityEngine;

namespace Zero.ZeroEngine.Base
{
    public class vp_Timer : MonoBehaviour
    {
        public delegate void Callback();

        /// A scheduled call; a caller may keep one to cancel it.
        public class Handle
        {
            internal Callback callback;
            internal float dueTime;
            internal bool active;

            /// Stops the call if it has not run yet.
            public void Cancel()
            {
                active = false;
            }
        }

        static vp_Timer s_Runner;
        readonly List<Handle> m_Timers = new List<Handle>();

        static vp_Timer Runner
        {
            get
            {
                // The runner goes with its scene; a new one starts empty.
                if (s_Runner == null)
                {
                    GameObject go = new GameObject("Timers");
                    go.hideFlags = HideFlags.HideAndDontSave;
                    DontDestroyOnLoad(go);
                    s_Runner = go.AddComponent<vp_Timer>();
                }
                return s_Runner;
            }
        }

        /// Calls callback once after delay seconds of game time; timerHandle, when given, is the handle.
        public static void In(float delay, Callback callback, Handle timerHandle = null)
        {
            if (callback == null)
            {
                return;
            }
            Handle h = timerHandle ?? new Handle();
            List<Handle> timers = Runner.m_Timers;
            timers.Remove(h);
            h.callback = callback;
            h.dueTime = Time.time + Mathf.Max(0f, delay);
            h.active = true;
            timers.Add(h);
        }

        /// Cancels every pending call to a method of this name.
        public static void CancelAll(string methodName)
        {
            if (s_Runner == null)
            {
                return;
            }
            foreach (Handle h in s_Runner.m_Timers)
            {
                if (h.callback.Method.Name == methodName)
                {
                    h.active = false;
                }
            }
        }

        void Update()
        {
            m_Timers.RemoveAll(h => !h.active);
            float now = Time.time;
            foreach (Handle h in m_Timers.ToArray())
            {
                if (h.active && h.dueTime <= now)
                {
                    h.active = false;
                    h.callback();
                }
            }
        }
    }
}
