using UnityEngine;
using Xunit;

namespace Tests
{
    /// Job 19: DOTweenLua hands a script's getter, setter, end value and time to a tween, TweenLua answers for it.
    public class TweenLuaTests : SceneTest
    {
        [Fact]
        public void AScriptTweensItsValueToTheEndThroughItsSetter()
        {
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            mgr.Start();
            Zero_ZeroEngine_Lua_DOTweenLuaWrap.Register(mgr.lua.L);
            Zero_ZeroEngine_Lua_TweenLuaWrap.Register(mgr.lua.L);
            mgr.DoString(@"
                value = 2
                tween = Zero.ZeroEngine.Lua.DOTweenLua.ToGetSet(function() return value end, function(v) value = v end, 12, 1)
                function State() return value, tween:IsActive() end");

            PlayerLoop.RunFrame();
            Assert.Equal(true, mgr.CallLuaFunction("State")[1]);
            // The end value and the duration reach the tween; its value reaches the script's setter.
            Assert.True(PlayerLoop.RunUntil(() => !(bool)mgr.CallLuaFunction("State")[1], 2f));
            Assert.Equal(12, (double)mgr.CallLuaFunction("State")[0], 4);
            Assert.InRange(Time.time, 0.99f, 1.1f);
        }
    }
}
