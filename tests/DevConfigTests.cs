using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zero.ZeroEngine.Base;
using Zero.ZeroEngine.Utils;

namespace Tests
{
    /// The dev file in the persistent folder turns on the log window, its button, the FPS panel
    /// and a log level when the game starts.
    public class DevConfigTests : StartedGameTest
    {
        public override void Dispose()
        {
            base.Dispose();
            DevConfigMgr.instance.isShowLogWin = DevConfigMgr.instance.isShowFPS = false;
            DevConfigMgr.instance.logLevel = -1;
            Logger.currentLogLevels = LogLevel.WARNING | LogLevel.ERROR | LogLevel.EXCEPT | LogLevel.CRITICAL;
        }

        static bool Drawn(string part)
        {
            return GUI.drawn.Any(t => t.Contains(part));
        }

        [Fact]
        public void DevFileShowsTheLogWindowOnItsButtonAndSetsTheLogLevel()
        {
            // Without the file: no window, the button hidden, warnings and worse only.
            UMain main = StartGame();
            GameObject logger = GameObject.Find("URoot/Canvas").transform.Find("logger").gameObject;
            Assert.False(logger.activeSelf);
            Assert.Null(main.GetComponent<TestConsole>());
            Assert.Null(main.GetComponent<FPS>());
            Assert.Equal(LogLevel.WARNING | LogLevel.ERROR | LogLevel.EXCEPT | LogLevel.CRITICAL, Logger.currentLogLevels);

            PlayerLoop.Reset();
            File.WriteAllText(Path.Combine(persistent, "dev"), "{\"isShowLogWin\": true, \"isShowFPS\": true, \"logLevel\": 14}");
            main = StartGame();
            logger = GameObject.Find("URoot/Canvas").transform.Find("logger").gameObject;
            Assert.Equal(LogLevel.INFO | LogLevel.WARNING | LogLevel.ERROR, Logger.currentLogLevels);
            Assert.Same(main.GetComponent<FPS>(), FPS.instance);
            Assert.True(logger.activeSelf);

            // The window shows what was logged once its button is pressed, and hides on the next press.
            Logger.Info("dev window line");
            Logger.Debug("dev debug line");
            PlayerLoop.RunFrame();
            Assert.False(Drawn("dev window line"));
            Button button = logger.GetComponentInChildren<Button>(false);
            button.onClick.Invoke();
            PlayerLoop.RunFrame();
            Assert.True(Drawn("dev window line"));
            Assert.False(Drawn("dev debug line"));
            button.onClick.Invoke();
            PlayerLoop.RunFrame();
            Assert.False(Drawn("dev window line"));
        }

        [Fact]
        public void FpsPanelOpensOnItsToggleAndATickedLuaGcRunsOnceThenHidesForASecond()
        {
            File.WriteAllText(Path.Combine(persistent, "dev"), "{\"isShowFPS\": true}");
            StartGame();
            lua.DoString("function LuaGC() GcRuns = (GcRuns or 0) + 1 end");
            PlayerLoop.RunFrame();
            Assert.True(Drawn("FPS"));
            Assert.False(Drawn("UseMem"));

            // The FPS toggle opens the panel: rate, memory (none from Java off Android) and the GC toggles.
            Click(25, 20);
            Assert.True(PlayerLoop.RunUntil(() => Drawn("LuaGC"), 2f));
            Assert.True(Drawn(" FPS: "));
            Assert.True(Drawn("GraMem:512 UseMem:0("));

            // A ticked toggle acts in the next pass, then stays hidden for a second.
            Click(225, 70);
            PlayerLoop.RunFrame();
            Assert.Equal(1.0, lua.lua["GcRuns"]);
            Assert.False(Drawn("LuaGC"));
            float hidden = Time.unscaledTime;
            Assert.True(PlayerLoop.RunUntil(() => Drawn("LuaGC"), 2f));
            Assert.InRange(Time.unscaledTime - hidden, 0.9f, 1.1f);
            Assert.Equal(1.0, lua.lua["GcRuns"]);
        }
    }
}
