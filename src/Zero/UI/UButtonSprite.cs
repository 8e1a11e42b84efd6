/*
 * Shows a highlight child while the object is pressed and a hover child while the pointer is over
 * it, turning each off again on release or exit. Either child may be set in the inspector;
 * otherwise Start looks up children by the names highLight and hoverLight.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Zero.UI
{
    public class UButtonSprite : EventTrigger
    {
        public GameObject highLightGo;
        public GameObject hoverGo;

        /// <summary>
        /// Set on the first Start call so the child lookup runs at most once; children not found
        /// stay null, and their events then do nothing.
        /// </summary>
        private bool mStarted;

        private void Start()
        {
            if (!mStarted)
            {
                mStarted = true;
                if (highLightGo == null)
                {
                    highLightGo = UGUITools.FindChild(gameObject, "highLight");
                }
                if (hoverGo == null)
                {
                    hoverGo = UGUITools.FindChild(gameObject, "hoverLight");
                }
            }
        }

        public static UButtonSprite Get(GameObject go)
        {
            UButtonSprite comp = go.GetComponent<UButtonSprite>();
            if (comp == null) comp = go.AddComponent<UButtonSprite>();
            return comp;
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            // A disabled component leaves the children untouched.
            if (enabled)
            {
                // Every handler runs Start itself if needed, so the children are resolved even
                // when an event comes before Start.
                if (!mStarted) Start();
                if (highLightGo != null)
                {
                    highLightGo.SetActive(true);
                }
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);
            if (enabled)
            {
                if (!mStarted) Start();
                if (highLightGo != null)
                {
                    highLightGo.SetActive(false);
                }
            }
        }

        public override void OnPointerEnter(PointerEventData eventData)
        {
            base.OnPointerEnter(eventData);
            if (enabled)
            {
                if (!mStarted) Start();
                if (hoverGo != null)
                {
                    hoverGo.SetActive(true);
                }
            }
        }

        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);
            if (enabled)
            {
                if (!mStarted) Start();
                if (hoverGo != null)
                {
                    hoverGo.SetActive(false);
                }
            }
        }
    }
}
