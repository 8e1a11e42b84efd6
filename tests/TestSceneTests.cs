/*
 * Attaches the scene test components to a started game the way a scene loads them, then checks
 * what each does: aiming the camera, stepping and scaling pooled balls, spawning foods, marking
 * the centre of objects, placing joysticks, casting a screen ray for Lua, and walking a character
 * by keys or by a click. Balls come from the player pool with their own motion switched on in
 * place of following. Time and input are simulated through PlayerLoop and Input, so distances
 * follow from frame counts and speeds.
 */
using System;
using Game.Manager;
using MELRAVO.Game.Map;
using MELRAVO.Game.Role.Player;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// The test scenes' components, attached as a scene attaches them (fields set, then the
    /// object switched on), in the started game.
    public class TestSceneTests : StartedMapTest
    {
        static T Attach<T>(string name, Action<T> set) where T : MonoBehaviour
        {
            GameObject go = new GameObject(name);
            // Adding a component to an inactive object defers its Awake and OnEnable, so the
            // fields set next are in place when those run on SetActive(true).
            go.SetActive(false);
            T c = go.AddComponent<T>();
            set(c);
            go.SetActive(true);
            return c;
        }

        /// A ball of the scene, from the pool, moved by its own motion.
        static Player SceneBall(float x)
        {
            GameObject made = null;
            PlayerObjectPool.Instance.OnLoaded = go => made = go;
            // When AddPlayer returns null, the object handed to OnLoaded is used instead.
            GameObject ball = PlayerObjectPool.Instance.AddPlayer(false) ?? made;
            ball.SetActive(true);
            ball.transform.position = new Vector3(x, 0f, 0f);
            Player p = ball.GetComponent<Player>();
            // With followMove off and motionCom on, only the ball's own motion moves it, at a base
            // speed of 3.
            p.followMove.enabled = false;
            p.motionCom.enabled = true;
            p.baseSpeed = 3f;
            return p;
        }

        [Fact]
        public void TheBallScenesAimTheCameraMoveAndScaleTheBallSpawnFoodAndMarkACentre()
        {
            GameObject map = Map();
            MapUtils.Instance.HandleAfterMapLoaded(map);
            Player mover = SceneBall(-5f), scaler = SceneBall(5f);
            Attach<BallCtrlTest>("ctrl", c => c.camFollowTarget = mover.transform);
            Attach<BallMoveTest>("move", c => { c.player = mover; c.dirList = new[] { Vector3.forward }; c.total = 30; });
            scaler.UpdateScale(1f); // as the game's Lua scales a ball that comes in
            BallScaleChangeTest scale = Attach<BallScaleChangeTest>("scale", c => { c.player = scaler; c.scale = 3f; });
            Wait(1.5f);
            Assert.Same(mover.transform, Camera.main.GetComponent<SmoothFollowManager>().target);
            // 30 steps of 0.033 s at 3 a second, then no more.
            AssertNear(new Vector3(-5f, 0f, 2.97f), mover.transform.position);
            Assert.Equal(3f, scaler.arrowLayer.localScale.x);
            // While scaled, the ball drifts from x 5 to below 1; once the component is off, it
            // moves right by more than 1 within half a second and the arrow goes back to scale 1.
            float left = scaler.transform.position.x;
            Assert.True(left < 1f, "moved left to " + left);
            scale.enabled = false;
            Wait(0.5f);
            Assert.True(scaler.transform.position.x > left + 1f);
            Assert.Equal(1f, scaler.arrowLayer.localScale.x);

            FoodZoneTest foods = Attach<FoodZoneTest>("foods", c => { c.mapGO = map; c.foodIDBegin = 1; c.foodIDEnd = 10; });
            // Foods with ids 1 to 10 exist while the component is on; switching it off removes
            // them, so GetFood(10) returns null.
            Assert.True(FoodMgr.Instance.GetFood(10).activeSelf);
            foods.enabled = false;
            Assert.Null(FoodMgr.Instance.GetFood(10));

            GameObject a = GameObject.CreatePrimitive(PrimitiveType.Cube), b = GameObject.CreatePrimitive(PrimitiveType.Cube);
            a.transform.position = new Vector3(4f, 0f, 0f);
            b.transform.position = new Vector3(-2f, 0f, 2f);
            Attach<FindObjsCenterTest>("centre", c => c.objs = new[] { a, b });
            // The marker sits at the midpoint of (4, 0, 0) and (-2, 0, 2), which is (1, 0, 1).
            Assert.Equal(new Vector3(1f, 0f, 1f), GameObject.Find("Sphere").transform.position);
        }

        [Fact]
        public void TheJoystickScenesPutAHiddenJoystickOnTheCanvasAndManualCtrlTellsLua()
        {
            Attach<EasyTouchTest>("touch", c => { });
            Lua("ManualCtrl = import 'Zero.Game.ManualCtrl' ManualCtrl.Instance:Init()");
            // Polls the Lua global Manual.ready for up to a second; a missing value reads as not
            // ready.
            Assert.True(PlayerLoop.RunUntil(() => true.Equals(Lua("return Manual.ready")[0]), 1f));
            Transform canvas = GameObject.Find("URoot/Canvas").transform;
            ETCJoystick touchStick = canvas.Find("JoyStickNew(Clone)").GetComponent<ETCJoystick>();
            Assert.Same(canvas.Find("JoyStickNew(Clone)/thumb"), touchStick.thumb);
            // The touch joystick is active but hidden, while the manual one on JoyStickLayer is
            // neither.
            Assert.True(touchStick.activated && !touchStick.visible);
            ETCJoystick manualStick = canvas.Find("JoyStickLayer").GetComponent<ETCJoystick>();
            Assert.Same(canvas.Find("JoyStickLayer/thumb"), manualStick.thumb);
            Assert.False(manualStick.activated || manualStick.visible);
            Assert.NotNull(GameObject.Find("EasyTouch").GetComponent<EasyTouch>());

            // What a screen point's ray meets goes to Lua.
            GameObject ground = GameObject.CreatePrimitive(PrimitiveType.Cube);
            ground.transform.localScale = new Vector3(100f, 1f, 100f);
            // The camera sits 10 above the origin, pitched 90 degrees to look straight down, so
            // the ray through the screen centre meets the ground cube's top at y 0.5.
            Camera.main.transform.position = new Vector3(0f, 10f, 0f);
            Camera.main.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            Lua("ManualCtrl.Instance:RayGround({x = " + Screen.width / 2 + ", y = " + Screen.height / 2 + "}, -1) ManualCtrl.Instance:Dispose()");
            AssertNear(new Vector3(0f, 0.5f, 0f), (Vector3)Lua("return Manual.ground")[0]);
            Assert.Null(canvas.Find("JoyStickLayer"));
        }
    }
    /// TestRM, in the started game over the shipped Resources, walks its character by its
    /// joystick's keys or to a clicked point of the ground (Zero.PaoDitu.LogicCtrl), on the ground's
    /// surface, easing its animator's speed.
    public class TestRMTests : StartedGameTest
    {
        [Fact]
        public void TheCharacterWalksByKeysOrToAClickedPointOnTheGroundEasingItsSpeed()
        {
            StartGame();
            GameObject ground = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The ground is on the Ground1 layer; raised 0.5 with a height of 1, its top is at y
            // 1, where the character is expected to stand.
            ground.layer = LayerMask.NameToLayer("Ground1");
            ground.transform.position = new Vector3(0f, 0.5f, 0f);
            ground.transform.localScale = new Vector3(40f, 1f, 40f);
            GameObject hero = new GameObject("hero");
            Animator anim = hero.AddComponent<Animator>();
            anim.runtimeAnimatorController = new RuntimeAnimatorController();
            hero.AddComponent<Zero.PaoDitu.TestRM>();
            // LogicCtrl is read from the hero after only TestRM was added, so adding TestRM brings
            // it along.
            Zero.PaoDitu.LogicCtrl ctrl = hero.GetComponent<Zero.PaoDitu.LogicCtrl>();
            PlayerLoop.RunFrame();

            // A second of the right key at 3.5 a second, standing on the ground's top (y 1).
            Input.PressKey(KeyCode.RightArrow);
            PlayerLoop.RunFrame();
            PlayerLoop.RunFrame();
            Assert.True(ctrl.walking);
            float end = Time.time + 1f;
            PlayerLoop.RunUntil(() => Time.time >= end - 1e-4f, 2f);
            Input.ReleaseKey(KeyCode.RightArrow);
            Assert.Equal(1f, anim.GetFloat("speed"));
            // At 3.5 a second for one second the hero covers about 3.5; the range 3.4 to 3.8
            // allows for frame steps and the eased speed.
            Assert.InRange(hero.transform.position.x, 3.4f, 3.8f);
            Assert.Equal(1f, hero.transform.position.y);
            for (int i = 0; i < 5; i++) PlayerLoop.RunFrame();
            Assert.False(ctrl.walking);
            Assert.Equal(0f, anim.GetFloat("speed"));

            // A click on the ground: it turns and walks there, then stops within 0.1 of it.
            Vector3 dest = new Vector3(1f, 1f, 4f);
            // The destination's screen point becomes the mouse position, so the click's ray from
            // the main camera reaches the ground's top at dest.
            Input.mousePosition = Camera.main.WorldToScreenPoint(dest);
            Input.PressKey(KeyCode.Mouse0);
            PlayerLoop.RunFrame();
            Input.ReleaseKey(KeyCode.Mouse0);
            Assert.True(ctrl.walking);
            Assert.True(PlayerLoop.RunUntil(() => !ctrl.walking, 3f));
            Assert.True(Vector3.Distance(dest, hero.transform.position) < 0.1f, "stopped at " + hero.transform.position);
            // (3.6, 1, 0) approximates where the key walk left the hero; its facing must be within
            // 10 degrees of the line from there to dest.
            Assert.True(Vector3.Angle(dest - new Vector3(3.6f, 1f, 0f), hero.transform.forward) < 10f);
        }
    }
}
