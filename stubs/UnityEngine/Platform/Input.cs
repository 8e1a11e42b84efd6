// Stand-in for Unity's Input: no device is attached; the pointer position, the touches and key presses can be fed in, as a device would.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        KeypadEnter = 271,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
        LeftShift = 304, LeftControl = 306, LeftAlt = 308,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public enum DeviceOrientation
    {
        Unknown = 0,
        LandscapeLeft = 3,
        LandscapeRight = 4
    }

    public sealed class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly List<KeyValuePair<KeyCode, bool>> s_Fed = new List<KeyValuePair<KeyCode, bool>>();

        /// A key goes down (or up) as from a keyboard: it shows from the next frame on, and
        /// GetKeyDown holds for that one frame.
        public static void PressKey(KeyCode key) { s_Fed.Add(new KeyValuePair<KeyCode, bool>(key, true)); }
        public static void ReleaseKey(KeyCode key) { s_Fed.Add(new KeyValuePair<KeyCode, bool>(key, false)); }

        /// Run by the player loop at the start of each frame.
        internal static void NextFrame()
        {
            s_Down.Clear();
            foreach (KeyValuePair<KeyCode, bool> k in s_Fed)
            {
                if (k.Value && s_Held.Add(k.Key)) s_Down.Add(k.Key);
                if (!k.Value) s_Held.Remove(k.Key);
            }
            s_Fed.Clear();
        }

        internal static void Reset()
        {
            s_Held.Clear();
            s_Down.Clear();
            s_Fed.Clear();
            mousePosition = Vector3.zero;
            touches = new Touch[0];
        }

        public static bool anyKey { get { return s_Held.Count > 0; } }
        public static bool anyKeyDown { get { return s_Down.Count > 0; } }
        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get { return touches.Length; } }
        public static Touch[] touches { get; set; } = new Touch[0];
        public static DeviceOrientation deviceOrientation { get { return DeviceOrientation.Unknown; } }

        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }
        /// The mouse buttons are the keys Mouse0, Mouse1, Mouse2.
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
    }
}
