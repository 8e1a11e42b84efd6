using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// Job 6: F5 reloads the Lua layer of the started game.
    public class ReloadTests : StartedGameTest
    {
        readonly List<string> log = new List<string>();

        public ReloadTests()
        {
            Application.logMessageReceived += OnLog;
        }

        public override void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            base.Dispose();
        }

        void OnLog(string message, string stack, LogType type)
        {
            log.Add(message);
        }

        static void Press(KeyCode key)
        {
            Input.PressKey(key);
            PlayerLoop.RunFrame();
            Input.ReleaseKey(key);
            PlayerLoop.RunFrame();
        }

        [Fact]
        public void F5ClearsTheCourseThenRestartsLuaAndInitsItAgain()
        {
            StartGame();
            KeyBoardManager.instance.Init();
            lua.DoString("Leftover = 1\nfunction GameCourse.Clear() print('cleared ' .. tostring(Leftover)) end");

            // Escape only reports itself.
            Press(KeyCode.Escape);
            Assert.Contains(log, m => m.Contains("KeyCode.Escape pressed"));
            Assert.Equal(1.0, lua.lua["Leftover"]);

            log.Clear();
            Press(KeyCode.F5);
            Assert.Null(lua.lua["Leftover"]);
            Assert.Equal(true, lua.lua["GameCourse.inited"]);
            Assert.Equal(new[] { "cleared 1", "GameCourse.OnAppInited" }, log.FindAll(m => m.StartsWith("cleared") || m == "GameCourse.OnAppInited"));
        }
    }
}
