using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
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

            Assert.Single(go.GetComponents<UEventListener>());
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
    }
}
