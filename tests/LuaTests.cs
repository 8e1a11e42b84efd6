/*
 * Exercises the Lua runtime through LuaScriptMgr.Instance, started again in each test: it runs Lua
 * strings, calls Lua functions from C#, and checks globals and returned values. Error and
 * exception logs go into a list, so tests can assert that nothing failed unseen. LuaBinderTests
 * finds every wrapper key by reflection and imports all of them in two started states, to show
 * that binding is redone after a restart. ReloadTests records every log message and presses keys
 * one frame at a time to watch F5 clear the course, restart Lua and init it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests
{
    /// The Lua runtime as the game uses it: scripts loaded through LuaFileManager, project classes reached
    /// through their wrappers, Lua functions as the game's delegates, LuaShellClass.
    public class LuaTests : SceneTest, IDisposable
    {
        /// <summary>
        /// OnLog adds only error and exception messages here; tests assert the list is empty
        /// wherever no failure should be logged.
        /// </summary>
        readonly List<string> errors = new List<string>();

        public LuaTests()
        {
            // Subscribed per test instance and removed in Dispose, so each test sees only its own
            // logs.
            Application.logMessageReceived += OnLog;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
        }

        void OnLog(string message, string stack, LogType type)
        {
            if (type == LogType.Error || type == LogType.Exception) errors.Add(message);
        }

        /// <summary>
        /// Starts the shared manager again for each test before it is used.
        /// </summary>
        static LuaScriptMgr Started()
        {
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            mgr.Start();
            return mgr;
        }

        [Fact]
        public void StartRunsTheEntryScriptWhichRequiresFromTheLuaList()
        {
            // The temp folder copies the layout the loader reads: a lua.prefab asset list naming
            // Main and Helper, with the two scripts beside it.
            string root = Path.Combine(Path.GetTempPath(), "lua-list-test");
            string bundle = Path.Combine(root, "Zero", "Lua", "lua.assetbundle");
            Directory.CreateDirectory(bundle);
            File.WriteAllText(Path.Combine(bundle, "lua.prefab"), "lua\n  + Plugins.Components.AssetList\n    list: [$Main, $Helper]\n");
            // Main.lua starts with a byte order mark, which the loader must accept. Main requires
            // Helper, whose table value 42 ends up in the global Answer.
            File.WriteAllText(Path.Combine(bundle, "Main.lua"), "\uFEFFlocal h = require 'Helper'\nAnswer = h.value\n");
            File.WriteAllText(Path.Combine(bundle, "Helper.lua"), "return { value = 42 }\n");
            string saved = Application.streamingAssetsPath;
            // streamingAssetsPath points at the temp folder; the finally block frees the loaded
            // bytes, restores the path and deletes the folder.
            Application.streamingAssetsPath = root;
            try
            {
                bool loaded = false;
                Zero.ZeroEngine.Game.LuaFileManager.Instance.Init((ok, p) => loaded = ok);
                // Init reports through its callback, so frames run until it reports ok, for up to
                // 2 s.
                Assert.True(PlayerLoop.RunUntil(() => loaded, 2f));
                LuaScriptMgr mgr = Started();
                Assert.Equal(42.0, mgr.lua["Answer"]);
                Assert.Empty(errors);
            }
            finally
            {
                Zero.ZeroEngine.Game.LuaFileManager.Instance.RemoveUsedLuaBytes();
                Application.streamingAssetsPath = saved;
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ScriptBuildsAndChangesAWrappedProjectObjectAndTheWrapperRejectsWrongArguments()
        {
            LuaScriptMgr mgr = Started();
            object[] r = mgr.DoString(@"
                local U = import 'Zero.ZeroEngine.Lua.LuaUInt64'
                local v = U.New(5, 7)
                local before = U.Convert2UInt64(v)
                v.lowValue = 9
                return before, v.highValue, v.lowValue, U.Convert2UInt64(v), v:GetType().Name");
            // High 5 and low 7 make 5 · 2^32 + 7 = 21474836487. Setting low to 9 gives
            // 21474836489, and highValue stays 5.
            Assert.Equal(new object[] { 5.0 * 4294967296 + 7, 5.0, 9.0, 5.0 * 4294967296 + 9, "LuaUInt64" }, r);

            // The wrapper's error reaches the script's pcall, and the state goes on.
            r = mgr.DoString(@"
                local U = import 'Zero.ZeroEngine.Lua.LuaUInt64'
                local ok, e = pcall(U.New, 1, 2, 3)
                return ok, e, U.Convert2UInt64(U.New(0, 3))");
            // Three arguments match no New overload, so pcall gives false with the wrapper's
            // message.
            Assert.Equal(false, r[0]);
            Assert.Contains("invalid arguments to method: Zero.ZeroEngine.Lua.LuaUInt64.New", (string)r[1]);
            Assert.Equal(3.0, r[2]);
        }

        [Fact]
        public void BitOpSelfTestPasses()
        {
            new GameObject("bitop").AddComponent<testLuaBitop>();
            // The component runs its checks during the frame; passing means nothing reached the
            // error list.
            PlayerLoop.RunFrame();
            Assert.Empty(errors);
        }

        [Fact]
        public void LuaFunctionSetAsAButtonsOnClickRunsWhenClicked()
        {
            LuaScriptMgr mgr = Started();
            mgr.DoString(@"
                import 'Zero.UI.UButton'
                function Bind(btn) btn.onClick = function(go) Clicked = go end end
                function Listen(btn)
                    Count = 0
                    local f = function(go) Count = Count + 1 end
                    btn:AddListener(f)
                    btn:AddListener(f)
                end");
            GameObject go = new GameObject("ok");
            Zero.UI.UButton button = go.AddComponent<Zero.UI.UButton>();
            mgr.CallLuaFunction("Bind", button);
            // OnPointerClick passes the button's GameObject to onClick, which stores it in
            // Clicked.
            button.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
            Assert.Same(go, mgr.lua["Clicked"]);
            // One Lua function added twice listens once, and onClick still runs beside the listeners.
            mgr.lua["Clicked"] = null;
            mgr.CallLuaFunction("Listen", button);
            button.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
            // Count is 1, so the second AddListener of the same function was not added.
            Assert.Equal(1.0, mgr.lua["Count"]);
            Assert.Same(go, mgr.lua["Clicked"]);
        }

        [Fact]
        public void LuaFunctionsBecomeTheDelegatesCSharpAsksFor()
        {
            LuaScriptMgr mgr = Started();
            mgr.DoString(@"
                import 'DG.Tweening.DOTween'
                function Run(button)
                    X = 0
                    DG.Tweening.DOTween.To(function() return X end, function(v) X = v end, 10, 0.5)
                    button.onClick:AddListener(function() Pressed = true end)
                end");
            UnityEngine.UI.Button button = new GameObject("b").AddComponent<UnityEngine.UI.Button>();
            mgr.CallLuaFunction("Run", button);
            // DelegateFactory's float getter unboxes what the Lua function returns straight to float.
            Assert.True(PlayerLoop.RunUntil(() => (double)mgr.lua["X"] >= 10, 2f));
            button.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
            // The Lua function added to the UnityEvent runs when Unity's Button is clicked.
            Assert.Equal(true, mgr.lua["Pressed"]);
            Assert.Empty(errors);
        }

        [Fact]
        public void ShellClassMakesLuaInstancesAndCallsTheirMethods()
        {
            LuaScriptMgr mgr = Started();
            mgr.DoString(@"
                Counter = {}
                Counter.__index = Counter
                function Counter.New(cls, args) return setmetatable({ n = args[1] }, cls) end
                function Counter:Add(k) self.n = self.n + k return self.n end");
            // CreateClassInstance calls Counter.New with the class and the extra arguments as a
            // table, so n starts at 10 and Add(3) gives 13.
            LuaShellClass c = LuaShellClass.CreateClassInstance("Counter", 10);
            Assert.Equal(13.0, c.callFunction("Add", 3)[0]);
            // setValue replaces n with 100, so the next Add(1) gives 101.
            Assert.True(c.setValue("n", 100));
            Assert.Equal(101.0, c.callFunction("Add", 1)[0]);
            Assert.Equal(101.0, c.getValue("n"));
            Assert.True(c.IsMemberExist("n"));
            c.destroy();
            // After destroy the instance's values read as null.
            Assert.Null(c.getValue("n"));
            // An unknown class name gives null rather than an instance.
            Assert.Null(LuaShellClass.CreateClassInstance("NoSuchClass"));
        }
    }

    /// LuaBinder as scripts reach it: import(key) binds the key's wrapper and gives back its class table.
    public class LuaBinderTests : SceneTest
    {
        static LuaScriptMgr Started()
        {
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            mgr.Start();
            return mgr;
        }

        /// LuaBinder's keys: the game's wrapper classes, without "Wrap".
        static string[] Keys()
        {
            // Keys are type names ending in "Wrap" that have a public Register(IntPtr), with the
            // 4-letter suffix cut: GameObjectWrap gives GameObject. Ordinal sorting keeps the
            // order the same from run to run.
            return typeof(LuaBinder).Assembly.GetTypes()
                .Where(t => t.Name.EndsWith("Wrap", StringComparison.Ordinal) && t.GetMethod("Register", new[] { typeof(IntPtr) }) != null)
                .Select(t => t.Name.Substring(0, t.Name.Length - 4))
                .OrderBy(k => k, StringComparer.Ordinal)
                .ToArray();
        }

        /// The keys whose import gives no class table that knows its C# type, in a freshly started state.
        static string MissingAfterImportingAll(string[] keys)
        {
            LuaScriptMgr mgr = Started();
            // The keys are pasted into a Lua table literal. Any key whose import lacks
            // GetClassType is collected, and the names come back joined by spaces, or as an empty
            // string when every key passes.
            object[] r = mgr.DoString(@"
                local keys = {'" + string.Join("', '", keys) + @"'}
                local missing = {}
                for _, key in ipairs(keys) do
                    local t = import(key)
                    if type(t) ~= 'table' or t.GetClassType == nil then missing[#missing + 1] = key end
                end
                return table.concat(missing, ' ')");
            return (string)r[0];
        }

        [Fact]
        public void EveryKeyImportsItsClassTableAgainAfterARestart()
        {
            string[] keys = Keys();
            // 254 is the number of wrapper classes in the assembly; adding or removing one changes
            // it.
            Assert.Equal(254, keys.Length);
            Assert.Equal("", MissingAfterImportingAll(keys));
            // A restart (UMain's start, the F5 reload) opens a new state: every key binds there again.
            Assert.Equal("", MissingAfterImportingAll(keys));
            object[] r = LuaScriptMgr.Instance.DoString(@"
                local GameObject = import('GameObject')
                return rawequal(GameObject, UnityEngine.GameObject),
                    rawequal(import('XG.Game.Role.CCMotion'), MELRAVO.Game.Role.CCMotion), import('NoSuchKey')");
            Assert.Equal(new object[] { true, true, null }, r);
        }

        [Fact]
        public void ScriptAddsAPointerComponentWhoseCallbackRunsOnPress()
        {
            LuaScriptMgr mgr = Started();
            object[] r = mgr.DoString(@"
                local GameObject = import('GameObject')
                local PointerDownEvent = import('PointerDownEvent')
                local go = GameObject.New('button')
                local down = go:AddComponent(PointerDownEvent.GetClassType())
                local before = down.OnPointerDownCallback
                down.OnPointerDownCallback = function() Pressed = (Pressed or 0) + 1 end
                return go, down, before, down.OnPointerDownCallback ~= nil, pcall(PointerDownEvent.New)");
            GameObject go = (GameObject)r[0];
            Assert.Same(go.GetComponent<PointerDownEvent>(), r[1]);
            Assert.Null(r[2]);
            Assert.Equal(true, r[3]);
            Assert.Equal(false, r[4]);
            Assert.Contains("does not have a constructor function", (string)r[5]);
            IPointerDownHandler handler = go.GetComponent<PointerDownEvent>();
            handler.OnPointerDown(new PointerEventData(null));
            // Each press runs the Lua callback once, so two presses leave Pressed at 2.
            handler.OnPointerDown(new PointerEventData(null));
            Assert.Equal(2.0, mgr.lua["Pressed"]);
        }
    }

    /// F5 reloads the Lua layer of the started game.
    public class ReloadTests : StartedGameTest
    {
        readonly List<string> log = new List<string>();

        public ReloadTests()
        {
            // Every message is kept, because the checks look for printed lines and the course's
            // init message.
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
            // Press and release fall in separate frames, so the key is seen going down in one
            // frame and up in the next.
            Input.PressKey(key);
            PlayerLoop.RunFrame();
            Input.ReleaseKey(key);
            PlayerLoop.RunFrame();
        }

        [Fact]
        public void F5ClearsTheCourseThenRestartsLuaAndInitsItAgain()
        {
            StartGame();
            // Initialised here so the keyboard manager reacts to the presses below.
            KeyBoardManager.instance.Init();
            lua.DoString("Leftover = 1\nfunction GameCourse.Clear() print('cleared ' .. tostring(Leftover)) end");

            // Escape only reports itself.
            Press(KeyCode.Escape);
            Assert.Contains(log, m => m.Contains("KeyCode.Escape pressed"));
            // Escape leaves the Lua state alone, so Leftover is still 1.
            Assert.Equal(1.0, lua.lua["Leftover"]);

            log.Clear();
            Press(KeyCode.F5);
            // Leftover is gone, so a new state replaced the old one. "cleared 1" shows
            // GameCourse.Clear ran in the old state before that, and the filtered log puts it
            // before OnAppInited.
            Assert.Null(lua.lua["Leftover"]);
            Assert.Equal(true, lua.lua["GameCourse.inited"]);
            Assert.Equal(new[] { "cleared 1", "GameCourse.OnAppInited" }, log.FindAll(m => m.StartsWith("cleared") || m == "GameCourse.OnAppInited"));
        }
    }
}
