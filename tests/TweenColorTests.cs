using UnityEngine;
using Xunit;

namespace Tests
{
    /// Job 19: TweenColor pulses the tint of its object's own material.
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
}
