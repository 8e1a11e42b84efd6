using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Zero.UI;
using Zero.UI.Event;

namespace Tests
{
    /// Job 18: the UI widgets react to the pointer events their object receives.
    public class UIWidgetTests : SceneTest
    {
        static PointerEventData Drag(float dx)
        {
            return new PointerEventData(null) { delta = new Vector2(dx, 0f), dragging = true };
        }

        [Fact]
        public void ListenerIsSharedPerObjectAndReportsItsObject()
        {
            GameObject go = new GameObject("btn");
            List<string> seen = new List<string>();
            UEventListener.Get(go).onClick = g => seen.Add("click " + g.name);
            UEventListener.Get(go).onDown = g => seen.Add("down " + g.name);

            UEventListener listener = go.GetComponent<UEventListener>();
            listener.OnPointerDown(new PointerEventData(null));
            listener.OnPointerClick(new PointerEventData(null));

            Assert.Single(go.GetComponents(typeof(UEventListener)));
            Assert.Equal(new[] { "down btn", "click btn" }, seen);
        }

        [Fact]
        public void SpinModelTurnsItsTargetOrItselfAgainstTheDrag()
        {
            GameObject go = new GameObject("spin");
            USpinModel spin = go.AddComponent<USpinModel>();
            PlayerLoop.RunFrame();

            spin.speed = 2f;
            spin.OnDrag(Drag(30f));
            Assert.Equal(330f, go.transform.localEulerAngles.y, 3);

            GameObject model = new GameObject("model");
            spin.target = model.transform;
            spin.OnDrag(Drag(-45f));
            Assert.Equal(45f, model.transform.localEulerAngles.y, 3);
            Assert.Equal(330f, go.transform.localEulerAngles.y, 3);
        }

        static RectTransform Rect(string name, Transform parent, Vector2 anchorMin, Vector2 anchorMax, Vector2 size)
        {
            RectTransform rt = new GameObject(name).AddComponent<RectTransform>();
            rt.SetParent(parent, false);
            rt.anchorMin = anchorMin;
            rt.anchorMax = anchorMax;
            rt.sizeDelta = size;
            return rt;
        }

        [Fact]
        public void GuideMaskCutsItsHoleAtTheArrowAndLetsClicksThroughThere()
        {
            Screen.width = 1280;
            Screen.height = 720;
            Transform canvas = new GameObject("Canvas").AddComponent<Canvas>().transform;
            canvas.position = new Vector3(640f, 360f, 0f);
            Vector2 mid = new Vector2(0.5f, 0.5f);
            RectTransform arrow = Rect("arrow", canvas, mid, mid, new Vector2(80f, 40f));
            arrow.anchoredPosition = new Vector2(100f, 50f);
            RectTransform maskRT = Rect("mask", canvas, Vector2.zero, new Vector2(1f, 1f), Vector2.zero);
            RectTransform guide = Rect("guide", maskRT, mid, mid, new Vector2(10f, 10f));
            maskRT.gameObject.SetActive(false);
            GuideMask mask = maskRT.gameObject.AddComponent<GuideMask>();
            mask.guideImg = guide;
            maskRT.gameObject.SetActive(true);
            mask.arrow = arrow;

            PlayerLoop.RunFrame();

            Assert.Equal(new Vector2(100f, 50f), mask.center);
            Assert.Equal(new Vector2(140f, 30f), guide.anchoredPosition);
            Assert.False(mask.IsRaycastLocationValid(new Vector2(740f, 410f), null));
            Assert.True(mask.IsRaycastLocationValid(new Vector2(700f, 360f), null));
        }

        [Fact]
        public void ChatTextWrapsAtTheRectWidthAndGrowsALineAtATime()
        {
            GameObject go = new GameObject("chat", typeof(RectTransform));
            Text text = go.AddComponent<Text>();
            text.fontSize = 20;
            RectTransform rt = (RectTransform)go.transform;
            rt.sizeDelta = new Vector2(100f, 30f);
            UMultiImageText chat = new UMultiImageText(go);
            chat.setMsg("x");
            float lineHeight = rt.sizeDelta.y;

            chat.setMsg("hello world again and again");
            string[] lines = text.text.Split('\n');
            Assert.Equal(3, lines.Length);
            Assert.Equal("hello world again and again", string.Join("", lines));
            Assert.Equal(3 * lineHeight, rt.sizeDelta.y);
            for (int i = 0; i < lines.Length; i++)
            {
                // Each line stays inside the width, and the next character would not have fitted.
                text.text = lines[i];
                Assert.True(text.preferredWidth < 100f);
                if (i + 1 < lines.Length)
                {
                    text.text = lines[i] + lines[i + 1][0];
                    Assert.True(text.preferredWidth >= 100f);
                }
            }

            chat.setMsg("ab#rcd");
            Assert.Equal("ab\ncd", text.text);
            Assert.Equal(2 * lineHeight, rt.sizeDelta.y);
        }
    }
}
