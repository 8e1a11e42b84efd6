// Stand-in for Unity's immediate-mode GUI: nothing draws; the texts of the last pass are kept, and a click reaches the toggles.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public int fontSize { get; set; }
    }

    public class GUIUtility
    {
        /// The clipboard of this player (no system clipboard is reached).
        public static string systemCopyBuffer { get; set; } = string.Empty;
    }

    public class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;

        /// The texts of the boxes, labels and toggles of the last OnGUI pass, in the order drawn.
        public static readonly List<string> drawn = new List<string>();

        /// The frame's OnGUI pass, run by the player loop after LateUpdate: a KeyDown for each key
        /// that went down this frame, then a MouseDown at the pointer when the left button went down
        /// this frame, else a Repaint.
        internal static void Pass()
        {
            Vector3 p = Input.mousePosition;
            foreach (KeyCode key in Input.s_Down)
            {
                if (key >= KeyCode.Mouse0) continue;
                Event.current = new Event { type = EventType.KeyDown, keyCode = key, mousePosition = new Vector2(p.x, Screen.height - p.y) };
                PlayerLoop.Broadcast("OnGUI", null);
            }
            drawn.Clear();
            Event.current = new Event
            {
                type = Input.GetKeyDown(KeyCode.Mouse0) ? EventType.MouseDown : EventType.Repaint,
                mousePosition = new Vector2(p.x, Screen.height - p.y)
            };
            PlayerLoop.Broadcast("OnGUI", null);
        }

        public static void Box(Rect position, string text) { drawn.Add(text); }
        public static void Box(Rect position, string text, GUIStyle style) { drawn.Add(text); }
        public static void Label(Rect position, string text) { drawn.Add(text); }
        public static void Label(Rect position, string text, GUIStyle style) { drawn.Add(text); }

        /// A click inside the toggle flips it.
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
        {
            drawn.Add(text);
            Event e = Event.current;
            return e != null && e.type == EventType.MouseDown && position.Contains(e.mousePosition) ? !value : value;
        }
    }

    public enum EventType
    {
        MouseDown = 0,
        KeyDown = 4,
        Repaint = 7
    }

    public sealed class Event
    {
        public static Event current { get; set; }
        public EventType type { get; set; }
        public EventType rawType { get { return type; } }
        public KeyCode keyCode { get; set; }
        /// In GUI coordinates: from the top left of the screen.
        public Vector2 mousePosition { get; set; }
    }
}
