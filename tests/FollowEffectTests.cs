using UnityEngine;
using Xunit;

namespace Tests
{
    /// Job 22: effects a scene sets to follow an object.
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
            Assert.Equal(Quaternion.identity, follow.transform.rotation);
            Assert.Equal(new Vector3(5f, 0f, 0f), idle.transform.position);

            cfx.Bang();
            float banged = Time.time;
            Assert.True(PlayerLoop.RunUntil(() => cfx == null, 1f));
            Assert.InRange(Time.time - banged, 0.45f, 0.6f);
            Assert.True(follow != null);
        }
    }
}
