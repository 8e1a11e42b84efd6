/*
 * Builds small particle effects in code and checks the CFX and follow helpers by stepping the
 * player loop. The helpers are tested for destroying or deactivating the effect after its systems
 * end, for restarting child systems, and for following a target. Effect makes a non-looping 0.2 s
 * root system with one non-looping child of the given duration. The child therefore decides when
 * the whole effect ends.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    /// The effect helpers that a scene attaches to particle effects.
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
            // The root's 0.2 s is shorter than every duration the tests pass, so the child is
            // always the last system to end.
            fx.GetComponent<ParticleSystem>().loop = false;
            fx.GetComponent<ParticleSystem>().duration = 0.2f;
            return fx;
        }

        [Fact]
        public void BangedEffectIsDestroyedOnceItsLastParticleSystemEnds()
        {
            GameObject fx = Effect(1f);
            fx.AddComponent<CFX_AutoDestructShuriken>().Bang();

            // At 0.9 s the 1 s child is still running, so the object must still exist; the next
            // second bounds its removal.
            PlayerLoop.RunUntil(() => Time.time >= 0.9f, 2f);
            // Unity's overloaded equality makes a destroyed object compare equal to null, which
            // these asserts rely on.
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

            // Once the 0.3 s child ends, the object goes inactive instead of being destroyed.
            Assert.True(PlayerLoop.RunUntil(() => !fx.activeSelf, 2f));
            Assert.True(fx != null);
        }

        [Fact]
        public void ThreadFixRestartsEveryChildSystemOneFrameLater()
        {
            GameObject fx = Effect(1f);
            ParticleSystem sparks = fx.transform.GetChild(0).GetComponent<ParticleSystem>();
            fx.AddComponent<CFX_ShurikenThreadFix>();
            // Adding the fix turns the child's emission off at once; two frames later the child is
            // emitting and playing again.
            Assert.False(sparks.enableEmission);

            PlayerLoop.RunFrame();
            PlayerLoop.RunFrame();
            Assert.True(sparks.enableEmission);
            Assert.True(sparks.isPlaying);
        }
    }

    /// Effects a scene sets to follow an object.
    public class FollowEffectTests : SceneTest
    {
        [Fact]
        public void EffectsKeepToTheirTargetAndABangedOneGoesHalfASecondLater()
        {
            GameObject target = new GameObject("hero");
            target.transform.position = new Vector3(1f, 2f, 3f);
            target.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            CFx_FollowEffect cfx = new GameObject("cfx").AddComponent<CFx_FollowEffect>();
            cfx.target = target;
            FollowEffect follow = new GameObject("follow").AddComponent<FollowEffect>();
            follow.target = target;
            FollowEffect idle = new GameObject("idle").AddComponent<FollowEffect>();
            idle.transform.position = new Vector3(5f, 0f, 0f);

            PlayerLoop.RunFrame();
            target.transform.position = new Vector3(-4f, 0f, 7f);
            PlayerLoop.RunFrame();
            Assert.Equal(target.transform.position, cfx.transform.position);
            Assert.Equal(target.transform.position, follow.transform.position);
            // FollowEffect copies only the position, so the target's 90° turn leaves the follower
            // at identity rotation.
            Assert.Equal(Quaternion.identity, follow.transform.rotation);
            // A FollowEffect with no target stays where it was placed.
            Assert.Equal(new Vector3(5f, 0f, 0f), idle.transform.position);

            cfx.Bang();
            float banged = Time.time;
            Assert.True(PlayerLoop.RunUntil(() => cfx == null, 1f));
            // The 0.45 to 0.6 s window around the half second allows for the size of the frame
            // steps.
            Assert.InRange(Time.time - banged, 0.45f, 0.6f);
            // Only the banged effect goes away; the other follower is kept.
            Assert.True(follow != null);
        }
    }
}
