using UnityEngine;
using Xunit;

namespace Tests
{
    /// TweenColor pulses the tint of its object's own material.
    public class TweenColorTests : SceneTest
    {
        [Fact]
        public void TintPulsesOnTheObjectsOwnMaterialCopy()
        {
            Material shared = new Material((Shader)null);
            GameObject go = new GameObject("glow");
            go.AddComponent<MeshRenderer>().sharedMaterial = shared;
            TweenColor tween = go.AddComponent<TweenColor>();
            tween.startColor = Color.red;
            tween.targetColor = new Color(0f, 0f, 1f);
            tween.SetValue(0.5f);

            // Alpha goes from 0 to the ratio and back each second (PingPong of time * 2).
            PlayerLoop.RunUntil(() => Time.time >= 0.25f, 1f);
            Material own = go.GetComponent<MeshRenderer>().sharedMaterial;
            Color tint = own.GetColor("_TintColor");
            Assert.NotSame(shared, own);
            Assert.Equal(0.5f, tint.r, 3);
            Assert.Equal(0.5f, tint.b, 3);
            Assert.Equal(0.5f * Mathf.PingPong(Time.time * 2f, 1f), tint.a, 3);
            Assert.False(shared.GetColor("_TintColor") == tint);

            tween.SetValue(0f);
            PlayerLoop.RunFrame();
            Assert.Equal(tint, own.GetColor("_TintColor"));
        }
    }

    /// DOTweenLua hands a script's getter, setter, end value and time to a tween, TweenLua answers for it.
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
