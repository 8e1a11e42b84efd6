// Stand-in for Unity UI's graphics (UnityEngine.UI): values are kept and read back, nothing draws; text is laid out for its sizes.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
        public virtual Material material { get; set; }

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        /// The nearest canvas above, this object included.
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        /// Graphics waiting for the canvas update at the end of the frame.
        static readonly List<Graphic> s_Dirty = new List<Graphic>();

        protected Graphic() { }

        protected override void OnEnable() { SetAllDirty(); }

        public virtual void SetAllDirty() { SetVerticesDirty(); }

        /// The vertices are rebuilt in the canvas update at the end of the frame.
        public virtual void SetVerticesDirty()
        {
            if (!s_Dirty.Contains(this)) s_Dirty.Add(this);
        }

        /// The canvas update: each dirty graphic that is active fills its vertices through OnFillVBO.
        internal static void Rebuild()
        {
            Graphic[] dirty = s_Dirty.ToArray();
            s_Dirty.Clear();
            foreach (Graphic g in dirty)
            {
                if (!g.IsAlive || !g.isActiveAndEnabled) continue;
                try
                {
                    g.OnFillVBO(new List<UIVertex>());
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        internal static void Clear() { s_Dirty.Clear(); }

        /// The vertices of the element (the pre-5.2 mesh hook): by default a quad over the rectangle.
        protected virtual void OnFillVBO(List<UIVertex> vbo)
        {
            Rect r = rectTransform != null ? rectTransform.rect : new Rect();
            UIVertex v = UIVertex.simpleVert;
            v.color = color;
            v.position = new Vector3(r.xMin, r.yMin);
            vbo.Add(v);
            v.position = new Vector3(r.xMin, r.yMax);
            vbo.Add(v);
            v.position = new Vector3(r.xMax, r.yMax);
            vbo.Add(v);
            v.position = new Vector3(r.xMax, r.yMin);
            vbo.Add(v);
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Image : MaskableGraphic
    {
        public enum Type
        {
            Simple = 0,
            Sliced = 1,
            Tiled = 2,
            Filled = 3
        }

        public enum FillMethod
        {
            Horizontal = 0,
            Vertical = 1,
            Radial90 = 2,
            Radial180 = 3,
            Radial360 = 4
        }

        public Sprite sprite { get; set; }
        public bool preserveAspect { get; set; }

        /// Sizes the rectangle to the sprite's pixels.
        public void SetNativeSize()
        {
            if (sprite == null || rectTransform == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = sprite.rect.size;
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public class Text : MaskableGraphic
    {
        TextGenerator m_Layout;

        public string text { get; set; } = string.Empty;
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public float lineSpacing { get; set; } = 1f;
        public bool supportRichText { get; set; } = true;
        public bool resizeTextForBestFit { get; set; }
        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
        public HorizontalWrapMode horizontalOverflow { get; set; }
        public VerticalWrapMode verticalOverflow { get; set; }
        public float pixelsPerUnit { get { return 1f; } }

        public TextGenerator cachedTextGeneratorForLayout { get { return m_Layout ?? (m_Layout = new TextGenerator()); } }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                font = font,
                fontSize = fontSize,
                lineSpacing = lineSpacing,
                richText = supportRichText,
                textAnchor = alignment,
                horizontalOverflow = horizontalOverflow,
                verticalOverflow = verticalOverflow,
                generationExtents = extents,
                pivot = rectTransform != null ? rectTransform.pivot : new Vector2(0.5f, 0.5f),
                scaleFactor = 1f,
                resizeTextForBestFit = resizeTextForBestFit
            };
        }

        /// The width of the text on one line.
        public float preferredWidth
        {
            get { return cachedTextGeneratorForLayout.GetPreferredWidth(text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; }
        }

        /// The height of the text wrapped to the rectangle's width.
        public float preferredHeight
        {
            get
            {
                Vector2 size = rectTransform != null ? rectTransform.rect.size : Vector2.zero;
                return cachedTextGeneratorForLayout.GetPreferredHeight(text, GetGenerationSettings(new Vector2(size.x, 0f))) / pixelsPerUnit;
            }
        }
    }

    public class LayoutElement : UIBehaviour
    {
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
    }
}
