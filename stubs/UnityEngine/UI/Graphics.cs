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
        public bool raycastTarget { get; set; } = true;

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        /// The nearest canvas above, this object included.
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        protected Graphic() { }

        public virtual void SetAllDirty() { SetVerticesDirty(); }

        /// Rebuilds the vertices at once through OnFillVBO: a quad over the rectangle by default.
        public virtual void SetVerticesDirty()
        {
            List<UIVertex> vbo = new List<UIVertex>();
            OnFillVBO(vbo);
        }

        /// The vertices of the element, filled by OnFillVBO (the pre-5.2 mesh hook).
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

        public Sprite sprite { get; set; }
        public bool preserveAspect { get; set; }
        public Type type { get; set; }
        public float fillAmount { get; set; } = 1f;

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
        public FontStyle fontStyle { get; set; }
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
                fontStyle = fontStyle,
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
        public float minWidth { get; set; } = -1f;
        public float minHeight { get; set; } = -1f;
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
    }
}
