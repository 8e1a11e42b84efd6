/*
 * Fronts a UMultiImageText built on the same GameObject. Init must run first: it caches the Text,
 * RectTransform and LayoutElement and creates the UMultiImageText. The setters, the link callback
 * and the per-frame Update all forward to it. The preferred sizes it reports can then be pushed
 * into the RectTransform or the LayoutElement.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Zero.UI
{
    public class UMultiImageBehavior : MonoBehaviour
    {
        UMultiImageText imageText;

        Text text;
        LayoutElement layoutElement;

        public RectTransform rectTrans;

        /// <summary>
        /// Both sizes read 0 until Init has created imageText.
        /// </summary>
        public float preferredHeight { get { float value = 0; if (imageText != null) value = imageText.preferredHeight; return value; } }
        public float preferredWidth { get { float value = 0; if (imageText != null) value = imageText.preferredWidth; return value; } }

        public void Init()
        {
            text = gameObject.GetComponent<Text>();
            rectTrans = gameObject.GetComponent<RectTransform>();
            layoutElement = gameObject.GetComponent<LayoutElement>();
            imageText = new UMultiImageText(gameObject);
        }

        public void setAlignment(TextAnchor alignment)
        {
            imageText.setAlignment(alignment);
        }

        public void setAlpha(float alpha)
        {
            imageText.setAlpha(alpha);
        }

        public void setMsg(string msg, params object[] args)
        {
            imageText.setMsg(msg, args);
        }

        /// <summary>
        /// Resizes the rect on both axes to the text's preferred size while keeping its current
        /// anchors.
        /// </summary>
        void setWidthHight()
        {
            rectTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, preferredWidth);
            rectTrans.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, preferredHeight);
        }

        public void setLayoutElement()
        {
            // The LayoutElement is optional; without one on the object this call does nothing.
            if (layoutElement != null)
            {
                layoutElement.preferredWidth = preferredWidth;
                layoutElement.preferredHeight = preferredHeight;
            }
        }

        public void AddLinkCallback(UMultiImageText.VoidDelegate cb)
        {
            // Callbacks accumulate, so adding the same one twice makes it run twice per click.
            imageText.onClickLink += cb;
        }

        public void Update()
        {
            imageText.Update();
        }
    }

}
