/*
 * Exercises scene components one by one, each built from new game objects. They are an orbit
 * camera, a fly-through camera on waypoints, a minimap marker, a touch area's presets, a follow
 * camera and a screenshot tool. Each test sets positions, fields or key input, then runs frames
 * with PlayerLoop until a time or condition is reached. It checks transforms, camera fields or the
 * files written. The follow camera tests wait for absolute Time.time values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.StartedMapTest;

namespace Tests
{
    /// The cameras and tools a scene attaches.
    public class CameraToolTests : SceneTest
    {
        [Fact]
        public void OrbitCameraLooksAtItsPointFromItsAnglesWhileEnabled()
        {
            CameraCtrl ctrl = new GameObject("cam").AddComponent<CameraCtrl>();
            ctrl.targetPos = new Vector3(1f, 0f, 2f);
            ctrl.horAngle = 90f;
            PlayerLoop.RunFrame();
            // While disabled, the camera is not placed at all and stays at the origin.
            Assert.Equal(Vector3.zero, ctrl.transform.position);

            ctrl.enable = true;
            PlayerLoop.RunFrame();
            Vector3 toTarget = ctrl.targetPos - ctrl.transform.position;
            // Once enabled, it sits 10 from its target point.
            Assert.Equal(10f, toTarget.magnitude, 3);
            // 45 degrees up, on the side the turn of 90 degrees puts it.
            AssertNear(new Vector3(-7.0711f, 7.0711f, 0f), -toTarget, 0.001f);
            // It also faces the point.
            AssertNear(toTarget.normalized, ctrl.transform.forward, 0.001f);
        }

        [Fact]
        public void FlyCamTurnsThroughTheWaypointsInTurnAndStartsOver()
        {
            GameObject route = new GameObject("route");
            // points[0] is the route's own origin; the other three become children at those local
            // positions, in order.
            Vector3[] points = { Vector3.zero, new Vector3(0f, 0f, 100f), new Vector3(100f, 0f, 100f), new Vector3(100f, 0f, 0f) };
            for (int i = 1; i < points.Length; i++)
            {
                GameObject p = new GameObject("p" + i);
                p.transform.SetParent(route.transform, false);
                p.transform.localPosition = points[i];
            }
            // WaypointCam is added after the children exist.
            route.AddComponent<WaypointCam>();
            FlyCam cam = new GameObject("fly").AddComponent<FlyCam>();
            // The camera starts 30 south of the first point.
            cam.transform.position = new Vector3(0f, 0f, -30f);

            // The way points passed close by, in order.
            List<int> passed = new List<int>();
            PlayerLoop.RunUntil(() =>
            {
                for (int i = 0; i < points.Length; i++)
                {
                    // A point counts as passed when the camera comes within 10 of it; consecutive
                    // repeats of the same point are ignored while the camera lingers nearby.
                    if ((cam.transform.position - points[i]).magnitude < 10f && (passed.Count == 0 || passed[passed.Count - 1] != i)) passed.Add(i);
                }
                return passed.Count == 6;
            }, 120f);
            // Six passes show the full circuit and its restart: 0, 1, 2, 3, then 0 and 1 again.
            Assert.Equal(new[] { 0, 1, 2, 3, 0, 1 }, passed);
        }

        [Fact]
        public void MiniMapMarkerMapsTheMainRoleBetweenTheMapCorners()
        {
            GameObject role = new GameObject("MainRole");
            GameObject marker = new GameObject("marker");
            // The marker keeps its own z of -1, which the assertions expect unchanged.
            marker.transform.localPosition = new Vector3(0f, 0f, -1f);
            marker.AddComponent<TestMapPos>();

            role.transform.position = new Vector3(-33.65f, 0f, 16.68f);
            PlayerLoop.RunFrame();
            // The map corner at (-33.65, 16.68) maps to the marker corner (-127.5, 127.5).
            AssertNear(new Vector3(-127.5f, 127.5f, -1f), marker.transform.localPosition, 0.01f);
            role.transform.position = new Vector3(26.7f, 5f, -43.7f);
            PlayerLoop.RunFrame();
            // The opposite corner maps to (127.5, -127.5); the role's height of 5 has no effect.
            AssertNear(new Vector3(127.5f, -127.5f, -1f), marker.transform.localPosition, 0.01f);
        }

        [Fact]
        public void TouchAreaHidesItsImageOnRequestAndTakesACornerOfItsParent()
        {
            RectTransform parent = new GameObject("Canvas", typeof(RectTransform)).GetComponent<RectTransform>();
            parent.sizeDelta = new Vector2(800f, 600f);
            GameObject go = new GameObject("area", typeof(RectTransform), typeof(Image));
            go.transform.SetParent(parent, false);
            // The area is added while inactive, so show = false is in place when it is first
            // enabled, which hides its Image.
            go.SetActive(false);
            ETCArea area = go.AddComponent<ETCArea>();
            area.show = false;
            go.SetActive(true);
            Assert.False(go.GetComponent<Image>().enabled);

            RectTransform rt = (RectTransform)go.transform;
            area.ApplyPreset(ETCArea.AreaPreset.TopLeft);
            Assert.Equal(new Vector2(0f, 1f), rt.anchorMin);
            // TopLeft anchors to the parent's top-left corner and takes a quarter of it: half of
            // 800 by 600, centred 200 right and 150 down.
            Assert.Equal(new Vector2(400f, 300f), rt.sizeDelta);
            Assert.Equal(new Vector2(200f, -150f), rt.anchoredPosition);
            area.ApplyPreset(ETCArea.AreaPreset.BottomRight);
            Assert.Equal(new Vector2(1f, 0f), rt.anchorMax);
            Assert.Equal(new Vector2(400f, 300f), rt.sizeDelta);
            // BottomRight mirrors it: the same size, offset 200 left and 150 up.
            Assert.Equal(new Vector2(-200f, 150f), rt.anchoredPosition);
            area.ApplyPreset(ETCArea.AreaPreset.Choose);
            // Choose leaves the placement unchanged.
            Assert.Equal(new Vector2(-200f, 150f), rt.anchoredPosition);
        }

        [Fact]
        public void FollowCameraSettlesBehindTheHeroTurnsToAFacedRoleAndMovesToAPoint()
        {
            GameObject hero = new GameObject("hero");
            hero.transform.position = new Vector3(5f, 0f, 5f);
            // The hero is set on the static field before the camera component is added.
            Zero.PaoDitu.CameraFollow.hero_followObject = hero;
            GameObject cam = new GameObject("Main Camera", typeof(Camera));
            cam.tag = "MainCamera";
            Zero.PaoDitu.CameraFollow follow = cam.AddComponent<Zero.PaoDitu.CameraFollow>();
            // The component registers itself as the static inst when added.
            Assert.Same(follow, Zero.PaoDitu.CameraFollow.inst);

            PlayerLoop.RunUntil(() => Time.time > 5f, 6f);
            // After 5 s it has settled 11.1 above and 14.8 behind the hero, pitched at 36.6
            // degrees with a 35 degree field of view.
            AssertNear(new Vector3(5f, 11.1f, -9.8f), cam.transform.position, 0.01f);
            Assert.Equal(36.6f, cam.transform.eulerAngles.x, 1);
            Assert.Equal(35f, cam.GetComponent<Camera>().fieldOfView, 1);

            // A role 13 away on the hero's right: the camera swings round behind the hero to face it.
            GameObject role = new GameObject("role");
            role.transform.position = new Vector3(18f, 0f, 5f);
            follow.faceRole = role.transform;
            PlayerLoop.RunUntil(() => Time.time > 25f, 21f);
            // A role 13 from the hero gives distance 14 and angle 30 once the camera has eased,
            // yawed 90 to look along +x.
            Assert.Equal(14f, follow.distance, 3);
            Assert.Equal(30f, follow.angle, 3);
            Assert.Equal(90f, cam.transform.eulerAngles.y, 1);
            // Relative to where it had settled, the camera has moved 14 cos 30 ≈ 12.124 toward -x
            // and 14 sin 30 = 7 up.
            AssertNear(new Vector3(5f - 12.124f, 11.1f + 7f, -9.8f), cam.transform.position, 0.05f);
            Assert.Equal(Quaternion.identity, hero.transform.rotation);

            // A timed move to a point leaves the hero behind.
            follow.faceRole = null;
            follow.LerpMove(true, new Vector3(50f, 0f, 50f), 45f, 0f, 10f, 60f, 1f);
            PlayerLoop.RunUntil(() => Time.time > 26.2f, 2f);
            // 10 from (50, 0, 50) at 45 degrees means 7.0711 up and 7.0711 back along z.
            AssertNear(new Vector3(50f, 7.0711f, 42.9289f), cam.transform.position, 0.01f);
            Assert.Equal(60f, cam.GetComponent<Camera>().fieldOfView, 3);
            hero.transform.position = Vector3.zero;
            PlayerLoop.RunFrame();
            // Moving the hero afterwards leaves the camera where the move put it.
            AssertNear(new Vector3(50f, 7.0711f, 42.9289f), cam.transform.position, 0.01f);
        }

        [Fact]
        public void FollowCameraSimpleMoveGoesInHoldsThenComesBack()
        {
            GameObject cam = new GameObject("Main Camera", typeof(Camera));
            cam.tag = "MainCamera";
            Zero.PaoDitu.CameraFollow follow = cam.AddComponent<Zero.PaoDitu.CameraFollow>();
            follow.SimpleLerpMove(2, 10f, 20f, 5f, 5f, 0.2f, 0.5f, 0.2f);
            PlayerLoop.RunUntil(() => Time.time >= 0.4f, 1f);
            // 0.4 s in, the move has taken full effect: angle 46.6, horizontal angle 20, distance
            // 5 from the origin and field of view 40.
            Assert.Equal(46.6f, follow.angle, 3);
            Assert.Equal(20f, follow.horAngle, 3);
            Assert.Equal(5f, cam.transform.position.magnitude, 3);
            Assert.Equal(40f, cam.GetComponent<Camera>().fieldOfView, 3);

            PlayerLoop.RunUntil(() => Time.time >= 1.2f, 1f);
            // By 1.2 s it is back: default angle, no horizontal turn, and the camera at the
            // origin.
            Assert.Equal(Zero.PaoDitu.CameraFollow.default_angle, follow.angle, 3);
            Assert.Equal(0f, follow.horAngle, 3);
            Assert.Equal(Vector3.zero, cam.transform.position);
        }
    }

    /// The capture tool saves a numbered screenshot for each S key press.
    public class ToolTests : SceneTest
    {
        [Fact]
        public void EachSPressSavesTheNextNumberedCapture()
        {
            // Application.dataPath is pointed at an emptied temporary folder so that the captures
            // can be counted; the old value is kept for the finally block.
            string data = Path.Combine(Path.GetTempPath(), "ToolTests"), saved = Application.dataPath;
            if (Directory.Exists(data)) Directory.Delete(data, true);
            Application.dataPath = data;
            try
            {
                // The capture component watches the S key from its first frame.
                new GameObject("capture").AddComponent<ModelCaptureLogic>();

                Input.PressKey(KeyCode.S);
                PlayerLoop.RunFrame();
                // Releasing S between presses makes the second press a new one.
                Input.ReleaseKey(KeyCode.S);
                PlayerLoop.RunFrame();
                Input.PressKey(KeyCode.S);
                PlayerLoop.RunFrame();
                // Holding S over two frames still saves only one capture, so a capture follows
                // each press, not each frame.
                PlayerLoop.RunFrame();

                string dir = Path.Combine(data, "Test/ModelTexture");
                // Files are named by a two-digit count from 01, under Test/ModelTexture in the
                // data path.
                Assert.Equal(new[] { "01.png", "02.png" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            }
            finally
            {
                // Restores the data path and removes the folder even when an assertion fails.
                Application.dataPath = saved;
                Directory.Delete(data, true);
            }
        }
    }
}
