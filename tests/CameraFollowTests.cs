/*
 * Checks the game's follow camera from both Lua and C#. SmoothFollowManager is attached to the
 * main camera through Lua and moves only when Lua's LateUpdate calls ManualLateUpdate, so each
 * PlayerLoop frame advances it once. The tests place the shared hero follow object, run frames or
 * wait, then compare the camera's position, facing and its angle, distance and FOV fields. The
 * separate CameraFollow component has its own class. A bare main camera, ticked by calling
 * ManualLateUpdate directly, is used to test the timed lerp and its restore.
 */
using Game.Manager;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// The game's camera (SmoothFollowManager on the main camera, ticked from Lua's
    /// LateUpdate), its shake, its stepped change through DelayTool, and CameraFollow.
    public class CameraFollowTests : StartedMapTest
    {
        readonly SmoothFollowManager cam;

        /// <summary>
        /// The component is added from Lua by class type and targeted at the static hero follow
        /// object; it is then fetched back in C# for direct reads.
        /// </summary>
        public CameraFollowTests()
        {
            Lua(@"SFM = import 'Game_Manager_SmoothFollowManager'
                Camera = import 'Camera'
                cam = Camera.main.gameObject:AddComponent(SFM.GetClassType())
                cam.target = SFM.hero_followObject.transform
                function LateUpdate() cam:ManualLateUpdate() end");
            cam = Camera.main.GetComponent<SmoothFollowManager>();
        }

        /// <summary>
        /// A write-only shorthand that places the shared hero follow object.
        /// </summary>
        static Vector3 Hero { set { SmoothFollowManager.hero_followObject.transform.position = value; } }

        [Fact]
        public void LuaCameraLooksDownOnTheHeroFollowsItAndCentresOnAFocusPoint()
        {
            Hero = new Vector3(2f, 0f, 3f);
            // setPosImm jumps straight to the follow position without easing.
            Lua("cam:setPosImm()");
            // Straight down (90 degrees) from 300 above.
            AssertNear(new Vector3(2f, 300f, 3f), cam.transform.position);
            AssertNear(Vector3.down, cam.transform.forward);

            Hero = new Vector3(7f, 0f, 3f);
            PlayerLoop.RunFrame();
            // One frame is enough, because the camera follows the hero at once.
            AssertNear(new Vector3(7f, 300f, 3f), cam.transform.position);

            Lua("cam:focusPos({x = -4, y = 0, z = 0})");
            PlayerLoop.RunFrame();
            Hero = new Vector3(9f, 0f, 9f);
            PlayerLoop.RunFrame();
            // focusPos keeps the camera on (-4, 0, 0) even after the hero moves.
            AssertNear(new Vector3(-4f, 300f, 0f), cam.transform.position);
            Lua("cam:resetCamera(0, 0, 0)");
            PlayerLoop.RunFrame();
            // resetCamera hands the camera back to the hero.
            AssertNear(new Vector3(9f, 300f, 9f), cam.transform.position);
        }

        [Fact]
        public void FacingARoleTurnsTowardItAndBlendsDistanceAndAngleByHowFarItIs()
        {
            GameObject role = new GameObject("role");
            role.transform.position = new Vector3(13f, 0f, 0f);
            Hero = Vector3.zero;
            cam.faceRole = role.transform;
            PlayerLoop.RunFrame();
            // Half way from 6 to 20: half way from the near set (20, 50) to the far one (8, 10).
            Assert.Equal(new object[] { 14.0, 30.0, 90.0 }, Lua("return cam.distance, cam.angle, math.floor(cam.horAngle + 0.5)"));
            // The hero object itself is not turned toward the role.
            Assert.Equal(Quaternion.identity, SmoothFollowManager.hero_followObject.transform.rotation);

            role.transform.position = new Vector3(0f, 0f, -30f);
            PlayerLoop.RunFrame();
            // 30 away is past 20, so the far set holds exactly; a role due south gives 180.
            Assert.Equal(new object[] { 8.0, 10.0, 180.0 }, Lua("return cam.distance, cam.angle, math.floor(cam.horAngle + 0.5)"));
        }

        /// <summary>
        /// Runs frames for the given seconds and returns the largest distance the camera strayed
        /// from its starting place. The time-out, one second longer, keeps RunUntil from ending
        /// first.
        /// </summary>
        float Wobble(float seconds)
        {
            Vector3 rest = cam.transform.position;
            float most = 0f, end = Time.time + seconds;
            PlayerLoop.RunUntil(() =>
            {
                most = Mathf.Max(most, Vector3.Distance(rest, cam.transform.position));
                return Time.time >= end;
            }, seconds + 1f);
            return most;
        }

        [Fact]
        public void AShakeWobblesTheCameraForItsTimeAndAConstantOneHoldsOffOthersMeanwhile()
        {
            Lua("cam:setPosImm() cam:startShake({x = 0, y = 2, z = 0}, 0, 0.5, false, 15, 0)");
            // The 0.5 s shake of strength 2 along y moves the camera by between 0.5 and 3 during
            // its first 0.4 s.
            Assert.InRange(Wobble(0.4f), 0.5f, 3f);
            Wait(0.2f);
            // 0.6 s in, the shake is over and the camera is back on the hero at the origin.
            AssertNear(new Vector3(0f, 300f, 0f), cam.transform.position);

            // A constant shake of 0.3 s, started one frame before another shake of 2 s is
            // requested.
            Lua("cam:startShake({x = 1, y = 0, z = 0}, -1, 0.3, true, 15, 0)");
            PlayerLoop.RunFrame();
            Lua("cam:startShake({x = 0, y = 2, z = 0}, 0, 2, false, 15, 0)");
            Assert.True(Wobble(0.2f) > 0.1f);
            Wait(0.2f);
            // Past the constant shake's 0.3 s, no wobble remains, so the 2 s shake asked for
            // meanwhile never took effect.
            Assert.Equal(0f, Wobble(0.5f));
        }

        [Fact]
        public void MoveSlowStepsTheWholeChangeOnDelayToolAndCallsBackOnceHalfASecondAfter()
        {
            Lua("done = 0 cam.onSlowComplete = function() done = done + 1 end cam:MoveSlow(10, 20, 0, 5, 1, 0.3)");
            PlayerLoop.RunFrame();
            // One frame in, a quarter of each change is applied: 2.5 of 10, 5 of 20 and 1.25 of 5,
            // on top of 90, 300 and 35.
            Assert.Equal(new object[] { 92.5, 305.0, 36.25 }, Lua("return cam.angle, cam.distance, cam.FOV"));
            Wait(1f);
            // Within 1 s the whole change is in place, yet the callback has not run.
            Assert.Equal(new object[] { 100.0, 320.0, 40.0, 0.0 }, Lua("return cam.angle, cam.distance, cam.FOV, done"));
            Wait(0.5f);
            // Half a second later the callback has run exactly once.
            Assert.Equal(new object[] { 1.0 }, Lua("return done"));
        }

        [Fact]
        public void ACinemaMoveTweensTheCameraFromTheFollowAndCallsBackOnce()
        {
            // moveTo passes the camera's game object to its callback; the list records each call.
            Lua("cam:setPosImm() moved = {} cam:moveTo({x = 0, y = 50, z = -50}, 1, function(go) moved[#moved + 1] = go.name end)");
            Wait(0.5f);
            Vector3 half = cam.transform.position;
            // Half way through the 1 s tween, the height lies strictly between 300 and 50.
            Assert.True(half.y < 300f && half.y > 50f, "half way at " + half);
            Wait(1f);
            AssertNear(new Vector3(0f, 50f, -50f), cam.transform.position);
            // One call, with the main camera's object.
            Assert.Equal(new object[] { 1.0, "Main Camera" }, Lua("return #moved, moved[1]"));
        }
    }

    /// CameraFollow, attached to an object, eases it onto its target while it may move.
    public class CameraFollowComponentTests : SceneTest
    {
        [Fact]
        public void TheObjectStaysOnItsTargetOnlyWhileItMayMove()
        {
            GameObject eye = new GameObject("eye");
            Zero.ZeroEngine.Utils.CameraFollow follow = eye.AddComponent<Zero.ZeroEngine.Utils.CameraFollow>();
            GameObject hero = new GameObject("hero");
            PlayerLoop.RunFrame();
            // The component registers itself as the static instance within the first frame.
            Assert.Same(follow, Zero.ZeroEngine.Utils.CameraFollow.instance);

            follow.setTarget(hero);
            hero.transform.position = new Vector3(3f, 0f, 4f);
            PlayerLoop.RunFrame();
            // Five away it closes in at its top speed, 100 a second, then slower as it nears.
            Assert.Equal(100f / 30f, eye.transform.position.magnitude, 3);
            // Though it slows as it nears, it still lands exactly on the target within 5 s.
            Assert.True(PlayerLoop.RunUntil(() => eye.transform.position == hero.transform.position, 5f));

            follow.setCanMove(false);
            hero.transform.position = new Vector3(-3f, 0f, 4f);
            PlayerLoop.RunFrame();
            // With moving turned off, the object stays put although the hero moved.
            Assert.Equal(new Vector3(3f, 0f, 4f), eye.transform.position);
            follow.setTarget(null);
            PlayerLoop.RunFrame();
            // A null target likewise leaves it where it was.
            Assert.Equal(new Vector3(3f, 0f, 4f), eye.transform.position);
        }
    }

    /// SmoothFollowManager's timed lerp: in, hold, then back to the defaults when its vp_Timer ends.
    public class SmoothFollowTimerTests : SceneTest
    {
        /// <summary>
        /// A bare camera tagged MainCamera with the manager added, with no Lua involved.
        /// </summary>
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
            // Ticks the manager once per frame until Time.time reaches the given time, with a 10 s
            // time-out.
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
            // At 0.4 s, past the 0.2 s lerp in, the offsets are fully applied: angle 100,
            // horizontal angle 20, distance 250 and FOV 40.
            Assert.Equal(100f, cam.angle, 3);
            Assert.Equal(20f, cam.horAngle, 3);
            Assert.Equal(250f, cam.distance, 3);
            Assert.Equal(40f, cam.FOV, 3);

            RunUntil(cam, 1.2f);
            // By 1.2 s, the 0.2 s in, 0.5 s hold and 0.2 s back (0.9 s in all) are done, and the
            // defaults are restored.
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
            // A LerpMove during the hold cancels the restore that the simple move had queued on
            // its timer.
            cam.LerpMove(false, Vector3.zero, 60f, 0f, 200f, 30f, 0.1f);
            RunUntil(cam, 1.2f);
            // At 1.2 s, after the restore would have run, the values are still those LerpMove set.
            Assert.Equal(60f, cam.angle, 3);
            Assert.Equal(200f, cam.distance, 3);
            Assert.Equal(30f, cam.FOV, 3);
        }
    }
}
