using System.Reflection;
using MELRAVO.Game.Control;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests
{
    /// Job 10 in the started game: the joystick UMain puts on the low layer and the keyboard reach
    /// Lua's MainPlayerInputHandlerNew through MainPlayerInput.
    public class InputTests : StartedGameTest
    {
        public InputTests()
        {
            // The input's joystick went with an earlier test's scene: UMain makes a new one.
            typeof(MainPlayerInput).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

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
            CustomJoyStick stick = GameObject.Find("URoot/Canvas/LowLayer").GetComponentInChildren<CustomJoyStick>(true);
            Assert.False(stick.gameObject.activeSelf);
            lua.DoString("import('XG.Game.Control.MainPlayerInput').Instance.enabled = true");
            Assert.True(stick.gameObject.activeSelf);

            stick.OnPointerDown(Pointer(300f, 200f, false));
            Assert.Equal(true, Handler("pressed"));
            // bg is 200 wide: the stick's radius is 130.
            stick.OnDrag(Pointer(300f, 265f, true));
            Assert.Equal(new object[] { 0.0, 0.5 }, lua.DoString("local d = MainPlayerInputHandlerNew.dir return d.x, d.z"));
            stick.OnPointerUp(Pointer(300f, 265f, true));
            Assert.Equal(false, Handler("pressed"));
            Assert.Null(Handler("dir"));
            Assert.Equal(0.0, Handler("clicks"));

            stick.OnPointerDown(Pointer(500f, 200f, false));
            stick.OnPointerUp(Pointer(500f, 200f, false));
            Assert.Equal(1.0, Handler("clicks"));

            // Any key held reports each frame.
            PlayerLoop.RunFrame();
            Assert.Null(Handler("keyboardAt"));
            Input.PressKey(KeyCode.W);
            PlayerLoop.RunFrame();
            Assert.Equal((double)Time.unscaledTime, (double)Handler("keyboardAt"), 4);
            PlayerLoop.RunFrame();
            Assert.Equal((double)Time.unscaledTime, (double)Handler("keyboardAt"), 4);
            Input.ReleaseKey(KeyCode.W);
            PlayerLoop.RunFrame();
            Assert.True((double)Handler("keyboardAt") < Time.unscaledTime);
        }
    }
}
