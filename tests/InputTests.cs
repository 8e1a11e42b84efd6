/*
 * Feeds fake pointer events and key presses into the joystick, then checks what reaches Lua's
 * MainPlayerInputHandlerNew table or the joystick's own events. The started-game test clears
 * MainPlayerInput's static instance first, so UMain builds a joystick in this scene. It then
 * enables input from Lua, which shows the joystick. The scene test builds a bare root, bg and
 * thumb hierarchy and records the onDrag directions and the onClick count. The pointer helpers
 * also set Input.mousePosition to the event's position, so both sources of position agree.
 */
using System.Collections.Generic;
using System.Reflection;
using MELRAVO.Game.Control;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests
{
    /// In the started game, the joystick UMain puts on the low layer and the keyboard reach
    /// Lua's MainPlayerInputHandlerNew through MainPlayerInput.
    public class InputTests : StartedGameTest
    {
        public InputTests()
        {
            // The input's joystick went with an earlier test's scene: UMain makes a new one.
            typeof(MainPlayerInput).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Id 1 is the only finger these tests use; the event's position and the mouse position are
        /// set to the same point.
        /// </summary>
        static PointerEventData Pointer(float x, float y, bool dragging)
        {
            Input.mousePosition = new Vector3(x, y, 0f);
            return new PointerEventData(null) { pointerId = 1, position = new Vector2(x, y), dragging = dragging };
        }

        static object Handler(string field)
        {
            return lua.DoString("return MainPlayerInputHandlerNew." + field)[0];
        }

        [Fact]
        public void JoystickPressDragClickAndKeysReachTheLuaHandler()
        {
            StartGame();
            // includeInactive is true because the joystick starts inactive, and
            // GetComponentInChildren otherwise skips inactive objects.
            CustomJoyStick stick = GameObject.Find("URoot/Canvas/LowLayer").GetComponentInChildren<CustomJoyStick>(true);
            Assert.False(stick.gameObject.activeSelf);
            lua.DoString("import('XG.Game.Control.MainPlayerInput').Instance.enabled = true");
            Assert.True(stick.gameObject.activeSelf);

            stick.OnPointerDown(Pointer(300f, 200f, false));
            Assert.Equal(true, Handler("pressed"));
            // bg is 200 wide: the stick's radius is 130.
            stick.OnDrag(Pointer(300f, 265f, true));
            // The drag from y 200 to y 265 is 65 up, half of the 130 radius, so dir is (0, 0.5):
            // screen y maps to the z axis.
            Assert.Equal(new object[] { 0.0, 0.5 }, lua.DoString("local d = MainPlayerInputHandlerNew.dir return d.x, d.z"));
            stick.OnPointerUp(Pointer(300f, 265f, true));
            Assert.Equal(false, Handler("pressed"));
            // Release clears dir to nil, and a release after a drag counts no click.
            Assert.Null(Handler("dir"));
            Assert.Equal(0.0, Handler("clicks"));

            // A press and release at one point without dragging counts as one click.
            stick.OnPointerDown(Pointer(500f, 200f, false));
            stick.OnPointerUp(Pointer(500f, 200f, false));
            Assert.Equal(1.0, Handler("clicks"));

            // Any key held reports each frame.
            PlayerLoop.RunFrame();
            // Before any key is pressed, keyboardAt is nil.
            Assert.Null(Handler("keyboardAt"));
            Input.PressKey(KeyCode.W);
            PlayerLoop.RunFrame();
            // Compared to 4 decimal places, because the float time reaches Lua and comes back as a
            // double.
            Assert.Equal((double)Time.unscaledTime, (double)Handler("keyboardAt"), 4);
            PlayerLoop.RunFrame();
            Assert.Equal((double)Time.unscaledTime, (double)Handler("keyboardAt"), 4);
            Input.ReleaseKey(KeyCode.W);
            PlayerLoop.RunFrame();
            // After the release no report comes, so the stored time falls behind the current
            // frame's time.
            Assert.True((double)Handler("keyboardAt") < Time.unscaledTime);
        }
    }

    /// The on-screen joystick turns pointer drags into a move direction.
    public class JoystickTests : SceneTest
    {
        readonly CustomJoyStick stick;
        readonly List<Vector3> drags = new List<Vector3>();
        int clicks;

        public JoystickTests()
        {
            GameObject root = new GameObject("JoyStick", typeof(RectTransform), typeof(CanvasGroup));
            // The root stays inactive until the component is added, so in Unity the joystick's
            // Awake and OnEnable wait for SetActive(true).
            root.SetActive(false);
            GameObject bg = new GameObject("bg", typeof(RectTransform));
            bg.transform.SetParent(root.transform, false);
            ((RectTransform)bg.transform).sizeDelta = new Vector2(200f, 160f);
            new GameObject("thumb", typeof(RectTransform)).transform.SetParent(bg.transform, false);
            stick = root.AddComponent<CustomJoyStick>();
            root.SetActive(true);
            stick.onDrag += dir => drags.Add(dir);
            stick.onClick += ped => clicks++;
        }

        static PointerEventData Pointer(int id, float x, float y, bool dragging)
        {
            Input.mousePosition = new Vector3(x, y, 0f);
            return new PointerEventData(null) { pointerId = id, position = new Vector2(x, y), dragging = dragging };
        }

        [Fact]
        public void DragFromThePressPointGivesADirectionClampedToTheRadius()
        {
            stick.OnPointerDown(Pointer(1, 300f, 200f, false));
            // The press shows the joystick at full alpha; the release hides it with alpha 0.
            Assert.Equal(1f, stick.GetComponent<CanvasGroup>().alpha);

            // The radius is half the larger side of bg plus 30: 130.
            stick.OnDrag(Pointer(1, 365f, 200f, true));
            // The first drag is 65 right, 65 / 130 = 0.5 on x. This drag is 400 up, more than the
            // radius, so it is clamped to length 1 and gives (0, 0, 1).
            stick.OnDrag(Pointer(1, 300f, 600f, true));
            stick.OnPointerUp(Pointer(1, 300f, 600f, true));

            Assert.Equal(new[] { new Vector3(0.5f, 0f, 0f), new Vector3(0f, 0f, 1f) }, drags);
            Assert.Equal(0, clicks);
            Assert.Equal(0f, stick.GetComponent<CanvasGroup>().alpha);
        }

        [Fact]
        public void ASecondFingerIsIgnoredAndAReleaseWithoutDragIsAClick()
        {
            stick.OnPointerDown(Pointer(1, 300f, 200f, false));
            // Pointer 2 is not the finger that pressed, so its drag and release add no direction
            // and no click.
            stick.OnDrag(Pointer(2, 400f, 200f, true));
            stick.OnPointerUp(Pointer(2, 400f, 200f, false));
            Assert.Empty(drags);
            Assert.Equal(0, clicks);

            // Only pointer 1's release counts, and with no drag it is a click.
            stick.OnPointerUp(Pointer(1, 300f, 200f, false));
            Assert.Equal(1, clicks);
        }
    }
}
