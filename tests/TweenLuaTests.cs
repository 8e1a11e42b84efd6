using UnityEngine;
using Xunit;

namespace Tests
{
    /// Tweens for Lua: DOTweenLua builds tweens that run on the player loop.
    public class TweenLuaTests : SceneTest
    {
        [Fact]
        public void AScriptTweensItsValueToTheEndOverFramesThroughItsSetter()
        {
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            mgr.Start();
            Zero_ZeroEngine_Lua_DOTweenLuaWrap.Register(mgr.lua.L);
            Zero_ZeroEngine_Lua_TweenLuaWrap.Register(mgr.lua.L);
            mgr.DoString(@"
                value, steps, rising = 2, 0, true
                tween = Zero.ZeroEngine.Lua.DOTweenLua.ToGetSet(
                    function() return value end,
                    function(v) rising = rising and v >= value; value = v; steps = steps + 1 end,
                    12, 1)
                function State() return value, steps, rising, tween:IsActive() end");

            PlayerLoop.RunUntil(() => Time.time >= 0.5f, 2f);
            object[] mid = mgr.CallLuaFunction("State");
            Assert.InRange((double)mid[0], 3, 11.9);
            Assert.Equal(true, mid[3]);

            Assert.True(PlayerLoop.RunUntil(() => !(bool)mgr.CallLuaFunction("State")[3], 2f));
            object[] end = mgr.CallLuaFunction("State");
            Assert.Equal(12, (double)end[0], 4);
            Assert.True((double)end[1] >= 25);
            Assert.Equal(true, end[2]);
            Assert.InRange(Time.time, 0.99f, 1.1f);
        }
    }
}
