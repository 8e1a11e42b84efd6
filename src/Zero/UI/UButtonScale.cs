/*
 * Shrinks a UI object while it is pressed: pointer down tweens its scale to the rest scale times
 * pressed over 0.1 s, and pointer up kills any unfinished tween and snaps back to the rest scale.
 * The rest scale is captured once, so later scale changes made elsewhere are overwritten on
 * release.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace Zero.UI
{
    public class UButtonScale : EventTrigger
    {
        public Vector3 pressed = new Vector3(0.8f, 0.8f, 0.8f);
        public float duration = 0.2f;

        private Vector3 mScale;
        private bool mStarted;
        private Tween t;

        public static UButtonScale Get(GameObject go)
        {
            UButtonScale comp = go.GetComponent<UButtonScale>();
            if (comp == null) comp = go.AddComponent<UButtonScale>();
            return comp;
        }

        private void Start()
        {
            if (!mStarted)
            {
                mStarted = true;
                mScale = transform.localScale;
            }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            if (enabled)
            {
                // Captures the rest scale if an event arrives before Start has run.
                if (!mStarted) Start();
                // Example: rest scale (2,2,1) times pressed (0.8,0.8,0.8) gives (1.6,1.6,0.8).
                Vector3 current = Vector3.Scale(mScale, pressed);
                t = DOTween.To(() => { return transform.localScale; }, (value) => { transform.localScale = value; }, current, 0.1f);
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);
            if (enabled)
            {
                if (!mStarted) Start();
                if (t != null && !t.IsComplete())
                {
                    t.Kill();
                }
                transform.localScale = mScale;
            }
        }
    }
}
