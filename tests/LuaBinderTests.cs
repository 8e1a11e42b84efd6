using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests
{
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
            handler.OnPointerDown(new PointerEventData(null));
            Assert.Equal(2.0, mgr.lua["Pressed"]);
        }
    }
}
