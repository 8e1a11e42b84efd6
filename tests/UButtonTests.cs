using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using Zero.UI;

namespace Tests
{
    /// Job 18: UButton runs its click listeners; a long press replaces the click that ends it.
    public class UButtonTests : SceneTest
    {
        readonly UButton button;
        readonly List<string> heard = new List<string>();

        public UButtonTests()
        {
            button = new GameObject("btn").AddComponent<UButton>();
            button.onClick = g => heard.Add("click " + g.name);
            ((UnityEngine.UI.Button)button).onClick.AddListener(() => heard.Add("event"));
            PlayerLoop.RunFrame();
        }

        static PointerEventData Pointer() { return new PointerEventData(null); }

        [Fact]
        public void ClickRunsTheButtonEventAndTheListener()
        {
            button.OnPointerDown(Pointer());
            button.OnPointerUp(Pointer());
            button.OnPointerClick(Pointer());

            Assert.Equal(new[] { "event", "click btn" }, heard);
        }

        [Fact]
        public void LongPressFiresOnceAndSwallowsTheClick()
        {
            button.onLongClick = g => heard.Add("long");
            button.OnPointerDown(Pointer());
            PlayerLoop.RunUntil(() => Time.time > 1.5f, 2f);
            button.OnPointerUp(Pointer());
            button.OnPointerClick(Pointer());

            Assert.Equal(new[] { "long", "event" }, heard);
        }
    }
}
