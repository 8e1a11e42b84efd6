using Core.Utils;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zero.UI;

namespace Tests
{
    /// The loading bar: GameLoadingView weighs its tasks' progress as EventDispatcher reports it.
    public class LoadingViewTests : SceneTest
    {
        private static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        private static void Report(GameLoadingTaskType task, float progress)
        {
            EventDispatcher.TriggerEvent(GameLoadingEvent.TaskProgUpdated, task, progress);
        }

        [Fact]
        public void WeightedTaskProgressFillsTheBarAndHidesTheViewAtTheEnd()
        {
            GameObject view = new GameObject("UFirstLoadView");
            GameObject bar = Child(view, "SldLoading");
            Slider slider = bar.AddComponent<Slider>();
            Text label = Child(bar, "Text").AddComponent<Text>();
            Child(Child(view, "NoticePanel"), "Text").AddComponent<Text>();
            Child(view, "TextVersion").AddComponent<Text>();
            Child(view, "bg").AddComponent<Image>();

            GameLoadingView.instance.Init();
            GameLoadingView.instance.SetViewGO(view);
            GameLoadingView.instance.SetTaskProgresses(
                new[] { GameLoadingTaskType.ShaderList, GameLoadingTaskType.GameCritRes, GameLoadingTaskType.GameInit },
                new[] { 0.3f, 0.4f, 0.3f });

            Report(GameLoadingTaskType.ShaderList, 1f);
            Assert.Equal(0.3f, slider.value, 3);
            Report(GameLoadingTaskType.GameCritRes, 0.5f);
            Assert.Equal(0.5f, slider.value, 3);
            Assert.Equal("初始化游戏(50%)", label.text);

            // A task without a weight changes nothing.
            Report(GameLoadingTaskType.Login, 1f);
            Assert.Equal(0.5f, slider.value, 3);
            Assert.True(view.activeSelf);

            // Lua reports through EventDispatcherLua with untyped values (a double, the enum as a number).
            EventDispatcherLua.TriggerEvent(GameLoadingEvent.TaskProgUpdated, (double)(int)GameLoadingTaskType.GameCritRes, 1.0);
            Assert.Equal(0.7f, slider.value, 3);
            Report(GameLoadingTaskType.GameInit, 1f);
            Assert.Equal(1f, slider.value, 3);
            Assert.False(view.activeSelf);
        }
    }
}
