using DG.Tweening;
using UnityEngine;
using Xunit;
using Zero.ZeroEngine.Lua;

namespace Tests
{
    /// Tweens for Lua: DOTweenLua builds tweens that run on the player loop, TweenLua controls them.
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

        [Fact]
        public void KillWithCompleteJumpsToTheEndAndWithoutLeavesTheValueWhereItIs()
        {
            Vector3 a = Vector3.zero, b = Vector3.zero;
            TweenLua ta = DOTweenLua.ToVector3(() => a, v => a = v, new Vector3(4f, 0f, 0f), 2);
            TweenLua tb = DOTweenLua.ToVector3(() => b, v => b = v, new Vector3(4f, 0f, 0f), 2);
            PlayerLoop.RunUntil(() => Time.time >= 0.5f, 2f);

            ta.Kill(true);
            tb.Kill(false);
            float stopped = b.x;
            PlayerLoop.RunFrame();
            Assert.Equal(4f, a.x);
            Assert.InRange(stopped, 0.1f, 3.9f);
            Assert.Equal(stopped, b.x);
            Assert.False(ta.IsActive());
            Assert.False(tb.IsPlaying());
        }

        [Fact]
        public void PauseHoldsTheValueAndPlayGoesOnFromThere()
        {
            double value = 0;
            TweenLua tween = DOTweenLua.ToSet(v => value = v, 5, 9, 0.6);
            PlayerLoop.RunFrame();
            Assert.InRange(value, 5, 9);
            tween.Pause();
            double held = value;
            PlayerLoop.RunUntil(() => Time.time >= 1f, 2f);
            Assert.Equal(held, value);
            Assert.True(tween.IsActive());

            tween.Play();
            Assert.True(PlayerLoop.RunUntil(() => !tween.IsActive(), 2f));
            Assert.Equal(9, value, 4);
        }

        [Fact]
        public void ShapedTweensFollowTheirRules()
        {
            Vector3 axis = new Vector3(1f, 2f, 3f);
            DOTweenLua.ToAxis(() => axis, v => axis = v, 10, 0.3, AxisConstraint.Y);
            Quaternion turn = Quaternion.identity;
            DOTweenLua.ToQuaternion(() => turn, q => turn = q, new Vector3(0f, 90f, 0f), 0.3);
            string text = "------";
            DOTweenLua.ToStr(() => text, s => text = s, "ABC", 0.3);
            Vector3 way = Vector3.zero;
            DOTweenLua.ToArray(() => way, v => way = v, new[] { new Vector3(0f, 0f, 2f), new Vector3(2f, 0f, 2f) }, new[] { 0.2, 0.2 });
            PlayerLoop.RunUntil(() => Time.time >= 1f, 2f);

            // Only the chosen axis moves.
            Assert.Equal(new Vector3(1f, 10f, 3f), axis);
            // The end is given in Euler angles.
            Assert.True(Quaternion.Angle(Quaternion.Euler(0f, 90f, 0f), turn) < 0.01f);
            // The new text is written over the old, which stays past its length.
            Assert.Equal("ABC---", text);
            Assert.Equal(new Vector3(2f, 0f, 2f), way);
        }
    }
}
