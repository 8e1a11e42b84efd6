// Stand-in for Unity's UI core in UnityEngine (Canvas, CanvasGroup, vertices, text layout): values kept, nothing draws.
using System.Collections.Generic;

namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
    }

    /// <summary>
    /// Only alpha is kept here; Unity's CanvasGroup also has interactable, blocksRaycasts and
    /// ignoreParentGroups.
    /// </summary>
    public sealed class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
    }

    public sealed class CanvasRenderer : Component
    {
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;

        public static UIVertex simpleVert
        {
            get { return new UIVertex { color = new Color32(255, 255, 255, 255) }; }
        }
    }

    public struct UILineInfo
    {
        public int startCharIdx;
        public int height;
    }

    public struct UICharInfo
    {
        public Vector2 cursorPos;
        public float charWidth;
    }

    public enum TextAnchor
    {
        UpperLeft = 0,
        LowerLeft = 6
    }

    public enum HorizontalWrapMode
    {
        Wrap = 0,
        Overflow = 1
    }

    public enum VerticalWrapMode
    {
        Overflow = 1
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public TextAnchor textAnchor;
        public HorizontalWrapMode horizontalOverflow;
        public VerticalWrapMode verticalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public float scaleFactor;
        public bool resizeTextForBestFit;
    }

    /// Lays text out with fixed advances: half the font size for a Latin character, the full
    /// size for a wide (CJK) one. Every character of the string counts, tags and line breaks
    /// included (a break has no width), plus one at the end; each has four vertices (top left,
    /// top right, bottom right, bottom left) in the space of the rectangle's pivot.
    public sealed class TextGenerator
    {
        readonly List<UICharInfo> m_Chars = new List<UICharInfo>();
        readonly List<UILineInfo> m_Lines = new List<UILineInfo>();
        readonly List<UIVertex> m_Verts = new List<UIVertex>();

        public IList<UICharInfo> characters { get { return m_Chars; } }
        public IList<UILineInfo> lines { get { return m_Lines; } }
        public IList<UIVertex> verts { get { return m_Verts; } }

        static float Advance(char c, int fontSize)
        {
            if (c == '\n') return 0f;
            return c >= 0x2E80 ? fontSize : fontSize * 0.5f;
        }

        /// <summary>
        /// Derived from the font size alone, while Unity takes the line height from the font's own
        /// metrics.
        /// </summary>
        static float LineHeight(TextGenerationSettings s) { return Mathf.Ceil(s.fontSize * 1.15f) * s.lineSpacing; }

        public bool Populate(string str, TextGenerationSettings settings)
        {
            m_Chars.Clear();
            m_Lines.Clear();
            m_Verts.Clear();
            str = str ?? string.Empty;
            // The font, richText and resizeTextForBestFit settings are not read: every character,
            // rich-text tags included, gets a fixed advance, unlike Unity, which measures glyphs
            // from the font, gives tags no width when rich text is on and shrinks the size to fit
            // when best fit is on.
            float scale = settings.scaleFactor > 0f ? settings.scaleFactor : 1f;
            int size = Mathf.RoundToInt(settings.fontSize * scale);
            float lineH = LineHeight(settings) * scale;
            float maxW = settings.generationExtents.x * scale;
            bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap && maxW > 0f;

            // Break into lines: start index of each line and the x of each character in its line.
            List<int> starts = new List<int> { 0 };
            List<float> widths = new List<float>();
            float[] xs = new float[str.Length + 1];
            float x = 0f;
            for (int i = 0; i < str.Length; i++)
            {
                float adv = Advance(str[i], size);
                if (str[i] != '\n' && wrap && x > 0f && x + adv > maxW)
                {
                    widths.Add(x);
                    starts.Add(i);
                    x = 0f;
                }
                xs[i] = x;
                x += adv;
                if (str[i] == '\n')
                {
                    widths.Add(x);
                    starts.Add(i + 1);
                    x = 0f;
                }
            }
            xs[str.Length] = x;
            widths.Add(x);

            Vector2 ext = settings.generationExtents * scale;
            int anchor = (int)settings.textAnchor;
            float total = starts.Count * lineH;
            float left = -settings.pivot.x * ext.x;
            float top = (1f - settings.pivot.y) * ext.y - (anchor / 3) * (ext.y - total) * 0.5f;
            for (int l = 0; l < starts.Count; l++)
            {
                m_Lines.Add(new UILineInfo { startCharIdx = starts[l], height = (int)lineH });
            }
            int line = 0;
            for (int i = 0; i <= str.Length; i++)
            {
                while (line + 1 < starts.Count && i >= starts[line + 1]) line++;
                float lineLeft = left + (anchor % 3) * (ext.x - widths[line]) * 0.5f;
                float cx = lineLeft + xs[i], cy = top - line * lineH;
                float w = i < str.Length ? Advance(str[i], size) : 0f;
                m_Chars.Add(new UICharInfo { cursorPos = new Vector2(cx, cy), charWidth = w });
                UIVertex v = UIVertex.simpleVert;
                v.position = new Vector3(cx, cy);
                m_Verts.Add(v);
                v.position = new Vector3(cx + w, cy);
                m_Verts.Add(v);
                v.position = new Vector3(cx + w, cy - lineH);
                m_Verts.Add(v);
                v.position = new Vector3(cx, cy - lineH);
                m_Verts.Add(v);
            }
            return true;
        }

        /// The width of the longest line, not wrapped.
        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            float best = 0f, x = 0f;
            foreach (char c in str ?? string.Empty)
            {
                if (c == '\n') x = 0f;
                else x += Advance(c, settings.fontSize);
                best = Mathf.Max(best, x);
            }
            return best;
        }

        /// The height of the lines, wrapped to the extents' width.
        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            TextGenerator g = new TextGenerator();
            g.Populate(str, settings);
            return g.m_Lines.Count * LineHeight(settings);
        }
    }
}
