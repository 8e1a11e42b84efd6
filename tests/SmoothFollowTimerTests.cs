using Game.Manager;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// SmoothFollowManager's timed lerp: in, hold, then back to the defaults when its vp_Timer ends.
    public class SmoothFollowTimerTests : SceneTest
    {
        static SmoothFollowManager NewCamera()
        {
            GameObject go = new GameObject("Main Camera");
            go.tag = "MainCamera";
            go.AddComponent<Camera>();
            return go.AddComponent<SmoothFollowManager>();
        }

        // Lua calls ManualLateUpdate once a frame.
        static void RunUntil(SmoothFollowManager cam, float time)
        {
            PlayerLoop.RunUntil(() =>
            {
                cam.ManualLateUpdate();
                return Time.time >= time;
            }, 10f);
        }

        [Fact]
        public void SimpleLerpMoveHoldsThenLerpsBackToTheDefaults()
        {
            SmoothFollowManager cam = NewCamera();
            cam.SimpleLerpMove(2, 10f, 20f, -50f, 5f, 0.2f, 0.5f, 0.2f);
            RunUntil(cam, 0.4f);
            Assert.Equal(100f, cam.angle, 3);
            Assert.Equal(20f, cam.horAngle, 3);
            Assert.Equal(250f, cam.distance, 3);
            Assert.Equal(40f, cam.FOV, 3);

            RunUntil(cam, 1.2f);
            Assert.Equal(SmoothFollowManager.default_angle, cam.angle, 3);
            Assert.Equal(0f, cam.horAngle, 3);
            Assert.Equal(SmoothFollowManager.default_distance, cam.distance, 3);
            Assert.Equal(SmoothFollowManager.default_fov, cam.FOV, 3);
        }

        [Fact]
        public void AnExplicitLerpMoveCancelsThePendingRestore()
        {
            SmoothFollowManager cam = NewCamera();
            cam.SimpleLerpMove(2, 10f, 0f, -50f, 5f, 0.2f, 0.5f, 0.2f);
            RunUntil(cam, 0.3f);
            cam.LerpMove(false, Vector3.zero, 60f, 0f, 200f, 30f, 0.1f);
            RunUntil(cam, 1.2f);
            Assert.Equal(60f, cam.angle, 3);
            Assert.Equal(200f, cam.distance, 3);
            Assert.Equal(30f, cam.FOV, 3);
        }
    }
}
