using UnityEngine;
using Xunit;

namespace Tests
{
    /// Job 22: the effect helpers that a scene attaches to particle effects.
    public class EffectTests : SceneTest
    {
        static GameObject Effect(float duration)
        {
            GameObject fx = new GameObject("fx");
            fx.AddComponent<ParticleSystem>();
            GameObject child = new GameObject("sparks");
            child.transform.SetParent(fx.transform, false);
            ParticleSystem sparks = child.AddComponent<ParticleSystem>();
            sparks.loop = false;
            sparks.duration = duration;
            fx.GetComponent<ParticleSystem>().loop = false;
            fx.GetComponent<ParticleSystem>().duration = 0.2f;
            return fx;
        }

        [Fact]
        public void BangedEffectIsDestroyedOnceItsLastParticleSystemEnds()
        {
            GameObject fx = Effect(1f);
            fx.AddComponent<CFX_AutoDestructShuriken>().Bang();

            PlayerLoop.RunUntil(() => Time.time >= 0.9f, 2f);
            Assert.True(fx != null);
            Assert.True(PlayerLoop.RunUntil(() => fx == null, 1f));
        }

        [Fact]
        public void OnlyDeactivateKeepsTheEffectForReuse()
        {
            GameObject fx = Effect(0.3f);
            CFX_AutoDestructShuriken auto = fx.AddComponent<CFX_AutoDestructShuriken>();
            auto.OnlyDeactivate = true;
            auto.Bang();

            Assert.True(PlayerLoop.RunUntil(() => !fx.activeSelf, 2f));
            Assert.True(fx != null);
        }

        [Fact]
        public void ThreadFixRestartsEveryChildSystemOneFrameLater()
        {
            GameObject fx = Effect(1f);
            ParticleSystem sparks = fx.transform.GetChild(0).GetComponent<ParticleSystem>();
            fx.AddComponent<CFX_ShurikenThreadFix>();
            Assert.False(sparks.enableEmission);

            PlayerLoop.RunFrame();
            PlayerLoop.RunFrame();
            Assert.True(sparks.enableEmission);
            Assert.True(sparks.isPlaying);
        }
    }
}
