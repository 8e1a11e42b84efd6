// Part of the Unity stand-in: the player loop that Unity's player runs. The player program and the tests drive it.
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// Simulated seconds per frame.
        public static float frameSeconds = 1f / 30f;

        /// When set, frames wait for the wall clock, as a real player does.
        public static bool paced;

        /// Runs one frame: Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI, end of frame.
        /// The first frame tells every behaviour that the application has focus and is not paused.
        public static void RunFrame()
        {
            // A frame takes at least its time on the wall clock while a download is in flight, so
            // simulated seconds do not run past it.
            if (!paced && WWW.Downloading) Thread.Sleep((int)(frameSeconds * 1000f));
            Time.Advance(frameSeconds);
            Input.NextFrame();
            if (Time.frameCount == 1)
            {
                Broadcast("OnApplicationFocus", true);
                Broadcast("OnApplicationPause", false);
            }
            foreach (MonoBehaviour mb in Lifecycle.Running())
            {
                if (mb.m_Started || !mb.IsAlive || !mb.m_OnEnableCalled) continue;
                mb.m_Started = true;
                // A Start that is a coroutine runs as one.
                IEnumerator routine = Lifecycle.Call(mb, "Start") as IEnumerator;
                if (routine != null) mb.StartCoroutine(routine);
            }
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                Broadcast("FixedUpdate", true);
                Triggers.Step();
            }
            Broadcast("Update", true);
            Coroutines.Resume(false);
            Broadcast("LateUpdate", true);
            GUI.Pass();
            Object.DestroyPending();
            UI.Graphic.Rebuild();
            Coroutines.Resume(true);
        }

        /// Runs frames until Application.Quit or the given simulated seconds, then quits.
        public static void Run(float seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            float start = Time.unscaledTime;
            while (!Application.s_QuitRequested && Time.unscaledTime - start < seconds)
            {
                RunFrame();
                if (paced)
                {
                    int wait = (int)((Time.unscaledTime - start) * 1000f - clock.ElapsedMilliseconds);
                    if (wait > 0) Thread.Sleep(wait);
                }
            }
            Quit();
        }

        /// Runs frames until the condition holds or the simulated seconds run out; tells whether it held.
        public static bool RunUntil(Func<bool> condition, float seconds)
        {
            float start = Time.unscaledTime;
            while (!condition())
            {
                if (Time.unscaledTime - start >= seconds || Application.s_QuitRequested) return false;
                RunFrame();
            }
            return true;
        }

        /// Sends a message (OnApplicationPause, OnApplicationFocus, ...) to every running behaviour.
        public static void Broadcast(string message, object arg)
        {
            bool update = message.EndsWith("Update", StringComparison.Ordinal);
            foreach (MonoBehaviour mb in Lifecycle.Running())
            {
                if (!mb.IsAlive || !mb.m_OnEnableCalled) continue;
                if (update && !mb.m_Started) continue;
                Lifecycle.Call(mb, message, arg);
            }
        }

        /// Ends the application: OnApplicationQuit to every behaviour, then the scene is destroyed.
        public static void Quit()
        {
            Broadcast("OnApplicationQuit", null);
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go.IsAlive && go.transform.parent == null) Object.DestroyImmediate(go);
            }
        }

        /// Clears the scene and the clock for a new run.
        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go.IsAlive && go.transform.parent == null) Object.DestroyImmediate(go);
            }
            GameObject.s_All.Clear();
            Lifecycle.s_Behaviours.Clear();
            Coroutines.Clear();
            Object.ClearPending();
            UI.Graphic.Clear();
            Collider.s_All.Clear();
            Triggers.Clear();
            Time.Reset();
            Input.Reset();
            Application.s_QuitRequested = false;
        }
    }
}
