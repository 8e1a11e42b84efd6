/*
 * Boots the game twice from the first scene over the shipped StreamingAssets and a temporary
 * persistent folder, and separately drives a loading view by hand. The start test waits until Lua
 * reports GameCourse.inited and the loading slider is full, checks the version file in the
 * persistent folder, counts each object pool's prewarmed objects, and fails on any logged error
 * except the one from sign-in. The loading test weights three tasks and feeds their progress
 * through both the C# and the Lua event dispatchers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Core.Utils;
using MELRAVO.Game.Map;
using MELRAVO.Game.Prop;
using MELRAVO.Game.Role.Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zero.UI;

namespace Tests
{
    /// The program's start: the player's first scene with UMain, over the shipped StreamingAssets.
    public class StartTests : SceneTest
    {
        /// <summary>
        /// Filled by OnLog across both runs and the quit, so an error logged in the first run also
        /// fails every later check.
        /// </summary>
        readonly List<string> errors = new List<string>();

        void OnLog(string message, string stack, LogType type)
        {
            // No web server here either: the sign-in's server list request fails, the one error expected.
            if ((type == LogType.Exception || type == LogType.Error) && !message.Contains("获取服务器列表失败")) errors.Add(message + "\n" + stack);
        }

        static bool AppInited()
        {
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            // true.Equals means a missing global (null) or any non-boolean value counts as not yet
            // inited.
            return mgr.lua != null && true.Equals(mgr.lua["GameCourse.inited"]);
        }

        static Slider LoadingBar()
        {
            GameObject view = Zero.UI.FirstLoadView.instance.View;
            // Null until the first-load view exists, so RunUntil can poll before the UI is built.
            return view == null ? null : view.transform.Find("SldLoading").GetComponent<Slider>();
        }

        /// How many prewarmed objects (under the pool's root) a pool hands out before it makes one at the scene's root.
        static int Pooled(Func<GameObject> take)
        {
            int n = 0;
            while (take().transform.parent != null) n++;
            return n;
        }

        [Fact]
        public void StartReachesOnAppInitedWithPoolsPrewarmedAndRunsAgainOnTheCopiedVersionFile()
        {
            string saved = Application.streamingAssetsPath, savedPersistent = Application.persistentDataPath;
            string persistent = Path.Combine(Path.GetTempPath(), "start-test-" + Guid.NewGuid().ToString("N"));
            Application.streamingAssetsPath = ShippedAssets;
            Application.persistentDataPath = persistent;
            Application.logMessageReceived += OnLog;
            // No update server here (the servers are another test's): the version check is off.
            Global.isCheckUpdate = false;
            string savedLoginUrl = AppConst.LoginUrl;
            AppConst.LoginUrl = "file://" + Path.Combine(persistent, "no-login-server");
            string localVersion = Path.Combine(persistent, "res/GameVersion.txt");
            try
            {
                for (int run = 0; run < 2; run++)
                {
                    if (run == 1)
                    {
                        // Reset drops the first run's Lua state, as the next assert checks; the
                        // temporary persistent folder and its version file remain.
                        PlayerLoop.Reset();
                        Assert.Null(LuaScriptMgr.Instance.lua);
                        // The second start finds the copied file and leaves it as it is.
                        File.WriteAllText(localVersion, "#version,9,0,0\n");
                    }
                    UnityPlayer.Player.BuildFirstScene();
                    Assert.True(PlayerLoop.RunUntil(() => AppInited() && LoadingBar() != null && LoadingBar().value >= 1f, 10f));
                    // First run: the version file is copied in with version 1; second run: the
                    // version 9 file written above is kept as it is.
                    Assert.Equal(run == 0 ? "#version,1,0,0\n" : "#version,9,0,0\n", File.ReadAllText(localVersion));
                    Assert.False(Zero.UI.FirstLoadView.instance.View.activeSelf);

                    // Prewarm counts per pool: 16 of the player's own balls, 100 other balls, 100
                    // bubbles, 30 grasses and 2000 foods, the same on both runs.
                    Assert.Equal(16, Pooled(() => PlayerObjectPool.Instance.AddPlayer(true)));
                    Assert.Equal(100, Pooled(() => PlayerObjectPool.Instance.AddPlayer(false)));
                    Assert.Equal(100, Pooled(BubbleObjectPool.Instance.AddBubble));
                    Assert.Equal(30, Pooled(GrassObjectPool.Instance.AddGrass));
                    Assert.Equal(2000, Pooled(FoodObjectPool.Instance.AddRandomFood));

                    // It keeps ticking with the link refused and retried.
                    PlayerLoop.RunUntil(() => false, 3f);
                    Assert.Empty(errors);
                }
                PlayerLoop.Quit();
                Assert.Null(LuaScriptMgr.Instance.lua);
                Assert.Empty(errors);
            }
            finally
            {
                // Runs even when an assert fails, undoing each global the test changed and
                // deleting the temporary folder, so later tests see the defaults.
                Application.logMessageReceived -= OnLog;
                Global.isCheckUpdate = true;
                AppConst.LoginUrl = savedLoginUrl;
                PlayerLoop.Reset();
                Application.streamingAssetsPath = saved;
                Application.persistentDataPath = savedPersistent;
                if (Directory.Exists(persistent)) Directory.Delete(persistent, true);
            }
        }
    }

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
            // The view is built by hand: a SldLoading slider with a Text child for the label, plus
            // NoticePanel/Text, TextVersion and bg.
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
            // With weights 0.3, 0.4 and 0.3, a finished ShaderList gives 0.3 x 1 = 0.3; values are
            // compared to three decimals.
            Assert.Equal(0.3f, slider.value, 3);
            Report(GameLoadingTaskType.GameCritRes, 0.5f);
            // GameCritRes at half adds 0.4 x 0.5 = 0.2, so the bar reads 0.3 + 0.2 = 0.5.
            Assert.Equal(0.5f, slider.value, 3);
            Assert.Equal("初始化游戏(50%)", label.text);

            // A task without a weight changes nothing.
            Report(GameLoadingTaskType.Login, 1f);
            Assert.Equal(0.5f, slider.value, 3);
            Assert.True(view.activeSelf);

            // Lua reports through EventDispatcherLua with untyped values (a double, the enum as a number).
            EventDispatcherLua.TriggerEvent(GameLoadingEvent.TaskProgUpdated, (double)(int)GameLoadingTaskType.GameCritRes, 1.0);
            // The finished GameCritRes now counts fully: 0.3 + 0.4 = 0.7.
            Assert.Equal(0.7f, slider.value, 3);
            Report(GameLoadingTaskType.GameInit, 1f);
            Assert.Equal(1f, slider.value, 3);
            // GameInit's 0.3 brings the sum to 1, and reaching it hides the view.
            Assert.False(view.activeSelf);
        }
    }
}
