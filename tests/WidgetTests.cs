/*
 * Tests the components that scripts and scenes put on interface objects, driving them through Lua
 * and direct calls to their pointer handlers. WidgetTests starts the Lua manager for each test and
 * collects Unity's log messages, to check a message the code writes when a callback is missing.
 * UIWidgetTests covers the shared listener, the spin drag, the guide mask's hole and chat
 * wrapping. UButtonTests covers click and long press. Time moves forward through PlayerLoop
 * frames. The face animation tests also sleep in real time, because frames there turn by real
 * time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Zero.UI;
using Zero.UI.Event;
using Zero.ZeroEngine.Base;

namespace Tests
{
    /// The widgets that scripts and scenes put on interface objects.
    public class WidgetTests : SceneTest, IDisposable
    {
        readonly LuaScriptMgr mgr = LuaScriptMgr.Instance;
        /// <summary>
        /// Every message Unity logs while the test runs, filled by OnLog.
        /// </summary>
        readonly List<string> log = new List<string>();

        public WidgetTests()
        {
            // The handler is subscribed before mgr.Start, so messages logged while the manager
            // starts are collected too.
            Application.logMessageReceived += OnLog;
            mgr.Start();
        }

        public virtual void Dispose()
        {
            // The log event is static: without this, later tests would keep adding to this
            // instance's list.
            Application.logMessageReceived -= OnLog;
        }

        void OnLog(string message, string stack, LogType type)
        {
            log.Add(message);
        }

        /// <summary>
        /// The event data has no event system; the handlers called here accept that.
        /// </summary>
        static PointerEventData Pointer() { return new PointerEventData(null); }

        /// <summary>
        /// SetParent with false keeps the child's local values, so its scale stays 1 under a scaled
        /// parent; the active flag lets highlight children start hidden.
        /// </summary>
        static GameObject Child(GameObject parent, string name, bool active)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            go.SetActive(active);
            return go;
        }

        [Fact]
        public void ScriptButtonsShrinkWhilePressedAndLightTheirChildren()
        {
            GameObject go = new GameObject("btn");
            // A scale of 2 makes the pressed shrink show as a factor: 1.6 is 0.8 of 2.
            go.transform.localScale = new Vector3(2f, 2f, 2f);
            GameObject high = Child(go, "highLight", false), hover = Child(go, "hoverLight", false);
            object[] r = mgr.DoString(@"
                local go = import('GameObject').Find('btn')
                local S, L = import('Zero.UI.UButtonScale'), import('Zero.UI.UButtonSprite')
                return S.Get(go), S.Get(go), L.Get(go)");
            UButtonScale scale = (UButtonScale)r[0];
            // A second Get on the same object returns the same component, not a new one.
            Assert.Same(scale, r[1]);
            UButtonSprite sprite = (UButtonSprite)r[2];

            // The pointer may come over the button in the frame the script adds it.
            sprite.OnPointerEnter(Pointer());
            Assert.True(hover.activeSelf);
            sprite.OnPointerExit(Pointer());
            Assert.False(hover.activeSelf);

            scale.OnPointerDown(Pointer());
            sprite.OnPointerDown(Pointer());
            Assert.True(high.activeSelf);
            // After 0.2 seconds of game time, the shrink has reached 1.6, which is 0.8 of the
            // original 2.
            PlayerLoop.RunUntil(() => Time.time >= 0.2f, 1f);
            Assert.Equal(new Vector3(1.6f, 1.6f, 1.6f), go.transform.localScale);
            scale.OnPointerUp(Pointer());
            sprite.OnPointerUp(Pointer());
            // Pointer up puts the scale back at once, within this call and before any frame runs.
            Assert.Equal(new Vector3(2f, 2f, 2f), go.transform.localScale);
            Assert.False(high.activeSelf);

            // Let go halfway: the shrinking stops at once.
            scale.OnPointerDown(Pointer());
            PlayerLoop.RunFrame();
            Assert.True(go.transform.localScale.x < 2f);
            scale.OnPointerUp(Pointer());
            // The clock runs well past the full shrink time to show that no shrink goes on after
            // the release.
            PlayerLoop.RunUntil(() => Time.time >= 0.6f, 1f);
            Assert.Equal(new Vector3(2f, 2f, 2f), go.transform.localScale);
        }

        [Fact]
        public void PointerEnterAndExitRunTheScriptsCallbackOrSayItIsMissing()
        {
            GameObject go = new GameObject("hover");
            mgr.DoString(@"
                local go = import('GameObject').Find('hover')
                local enter = go:AddComponent(import('PointerEnterEvent').GetClassType())
                go:AddComponent(import('PointerExitEvent').GetClassType())
                enter.OnPointerEnterCallback = function() Entered = (Entered or 0) + 1 end");
            ((IPointerEnterHandler)go.GetComponent<PointerEnterEvent>()).OnPointerEnter(Pointer());
            ((IPointerExitHandler)go.GetComponent<PointerExitEvent>()).OnPointerExit(Pointer());

            // Only the enter component has a callback; it ran once. Lua numbers come back as
            // double.
            Assert.Equal(1.0, mgr.lua["Entered"]);
            // The exit component has no callback, so it logs a message that starts with the
            // object's name.
            Assert.Contains("hover上的触发事件未添加", log);
        }

        [Fact]
        public void SceneOverlayFillsTheScreenAndLetsClicksThrough()
        {
            // The screen size is static and shared between tests, so it is restored in finally.
            int w = Screen.width, h = Screen.height;
            try
            {
                Screen.width = 800;
                Screen.height = 600;
                // A RectTransform is needed because the overlay's size is set through sizeDelta.
                GameObject go = new GameObject("overlay", typeof(RectTransform));
                go.AddComponent<ModifyTransform>();
                IgnoreClick ignore = go.AddComponent<IgnoreClick>();
                Base.Public.HudView hud = go.AddComponent<Base.Public.HudView>();
                PlayerLoop.RunFrame();
                RectTransform rt = (RectTransform)go.transform;
                // After one frame, the overlay's size equals the 800 by 600 screen.
                Assert.Equal(new Vector2(800f, 600f), rt.sizeDelta);
                Assert.Same(hud, Base.Public.HudView.Instance);
                // A point at the screen's centre is not a valid hit, so clicks pass through the
                // overlay.
                Assert.False(ignore.IsRaycastLocationValid(new Vector2(400f, 300f), null));

                // The screen turns: the overlay follows the next frame.
                rt.sizeDelta = Vector2.zero;
                PlayerLoop.RunFrame();
                // While the screen keeps its size, the overlay is not resized again: a size
                // changed by hand stays.
                Assert.Equal(Vector2.zero, rt.sizeDelta);
                Screen.width = 600;
                Screen.height = 800;
                PlayerLoop.RunFrame();
                // The swapped width and height reach the overlay in the next frame.
                Assert.Equal(new Vector2(600f, 800f), rt.sizeDelta);
            }
            finally
            {
                Screen.width = w;
                Screen.height = h;
            }
        }

        [Fact]
        public void ScriptMessageFaceTurnsItsFramesItsChannelShowsItsIconAndItsLinkCallsTheScriptBack()
        {
            // The shipped atlases (blank placeholders).
            string saved = Application.streamingAssetsPath;
            Application.streamingAssetsPath = ShippedAssets;
            try
            {
                new GameObject("pump").AddComponent<ResCacheTests.ResPump>();
                bool loaded = false;
                // The first list is empty; the second names the two atlases loaded. The callback's
                // first argument says whether loading succeeded.
                USpriteMgr.Instance.Init(new string[0], new[] { "Zero/UI/Atlas/Global_Common", "Zero/UI/Atlas/Icon_FaceIcon" }, (ok, p) => loaded = ok);
                // The load is given up to two seconds of frames to finish.
                Assert.True(PlayerLoop.RunUntil(() => loaded, 2f));

                // Text holds the message and LayoutElement receives the preferred size from
                // setLayoutElement.
                GameObject chat = new GameObject("chat", typeof(RectTransform), typeof(Text), typeof(LayoutElement));
                ((RectTransform)chat.transform).sizeDelta = new Vector2(300f, 30f);
                chat.GetComponent<Text>().fontSize = 20;
                // The message has a face code 001, a channel code 901 and one link. The link's
                // data table sets shop to north, and the callback joins that value with the name
                // of the clicked object.
                object[] r = mgr.DoString(@"
                    local B = import('Zero.UI.UMultiImageBehavior')
                    local chat = import('GameObject').Find('chat'):AddComponent(B.GetClassType())
                    chat:Init()
                    chat:AddLinkCallback(function(data, go) Linked = data.shop .. ' ' .. go.name end)
                    chat:setMsg('hello #001 #901 see <a>the shop</a>', {{shop = 'north'}})
                    chat:setLayoutElement()
                    return chat.preferredWidth, chat.preferredHeight");
                LayoutElement layout = chat.GetComponent<LayoutElement>();
                // The sizes returned to Lua match the LayoutElement's, as doubles because Lua
                // numbers are doubles.
                Assert.Equal(new object[] { (double)layout.preferredWidth, (double)layout.preferredHeight }, r);
                Assert.True(layout.preferredWidth > 0f && layout.preferredHeight > 0f);
                // Face code 001 becomes an image child named img001 that uses the face atlas's
                // material.
                Image face = chat.transform.Find("img001").GetComponent<Image>();
                Assert.Equal("Icon_FaceIcon_mat", face.material.name);
                // The channel code shows the common atlas's icon; neither code stays as text.
                Image channel = chat.transform.Find("img901").GetComponent<Image>();
                Assert.Equal("pinDao1", channel.sprite.name);
                Assert.Equal("Global_Common_mat", channel.material.name);
                // Neither "#001" nor "#901" is left in the text, since both contain "01".
                Assert.DoesNotContain("01", chat.GetComponent<Text>().text);
                // The link text appears in brackets.
                Assert.Contains("[the shop]", chat.GetComponent<Text>().text);
                // Clicking the link child calls the Lua callback with the first data table and the
                // object clicked: "north link_0".
                chat.transform.Find("link_0").GetComponent<UEventListener>().OnPointerClick(Pointer());
                Assert.Equal("north link_0", mgr.lua["Linked"]);

                // The behaviour's frame tick turns the face's frames, one each quarter second of real time.
                Assert.Equal("0010001", face.sprite.name);
                // Up to 20 tries 50 ms apart, about a second of real time, for the face to turn to
                // its second frame.
                for (int i = 0; i < 20 && face.sprite.name == "0010001"; i++)
                {
                    Thread.Sleep(50);
                    PlayerLoop.RunFrame();
                }
                Assert.Equal("0010002", face.sprite.name);
                // A frame straight after the turn leaves the frame as it is, because a quarter
                // second has not passed.
                PlayerLoop.RunFrame();
                Assert.Equal("0010002", face.sprite.name);
                Thread.Sleep(300);
                // After 300 ms, more than a quarter second, face 001 goes back to its first frame:
                // it has two frames.
                PlayerLoop.RunFrame();
                Assert.Equal("0010001", face.sprite.name);

                // Without loop the face stops on its first frame after one turn.
                Image single = new GameObject("single").AddComponent<Image>();
                mgr.DoString(@"
                    anim = import('Zero.UI.UIImageAnimation').New(import('GameObject').Find('single'):GetComponent('Image'), '001')
                    anim.loop = false");
                List<string> frames = new List<string>();
                // Each of the four steps updates TimeHelper, then the animation, with 300 ms
                // between steps.
                for (int i = 0; i < 4; i++)
                {
                    TimeHelper.Update();
                    mgr.DoString("anim:Update()");
                    frames.Add(single.sprite.name);
                    Thread.Sleep(300);
                }
                // The first step shows frame 2. The turn back to frame 1 ends the loop-free
                // animation, and it stays there.
                Assert.Equal(new[] { "0010002", "0010001", "0010001", "0010001" }, frames);
            }
            finally
            {
                // Runs whether or not an assertion failed, releasing the sprite manager together
                // with restoring the path.
                USpriteMgr.Instance.Destroy();
                Application.streamingAssetsPath = saved;
            }
        }
    }

    /// The UI widgets react to the pointer events their object receives.
    public class UIWidgetTests : SceneTest
    {
        static PointerEventData Drag(float dx)
        {
            // A horizontal drag of dx, flagged as dragging.
            return new PointerEventData(null) { delta = new Vector2(dx, 0f), dragging = true };
        }

        [Fact]
        public void ListenerIsSharedPerObjectAndReportsItsObject()
        {
            GameObject go = new GameObject("btn");
            List<string> seen = new List<string>();
            UEventListener.Get(go).onClick = g => seen.Add("click " + g.name);
            UEventListener.Get(go).onDown = g => seen.Add("down " + g.name);

            UEventListener listener = go.GetComponent<UEventListener>();
            listener.OnPointerDown(new PointerEventData(null));
            listener.OnPointerClick(new PointerEventData(null));

            // Both Get calls shared one listener; each handler receives that listener's object.
            Assert.Single(go.GetComponents(typeof(UEventListener)));
            Assert.Equal(new[] { "down btn", "click btn" }, seen);
        }

        [Fact]
        public void SpinModelTurnsItsTargetOrItselfAgainstTheDrag()
        {
            GameObject go = new GameObject("spin");
            USpinModel spin = go.AddComponent<USpinModel>();
            PlayerLoop.RunFrame();

            spin.speed = 2f;
            spin.OnDrag(Drag(30f));
            // The turn goes against the drag: +30 gives 330, that is -30, read back in the 0 to
            // 360 range.
            Assert.Equal(330f, go.transform.localEulerAngles.y, 3);

            GameObject model = new GameObject("model");
            spin.target = model.transform;
            spin.OnDrag(Drag(-45f));
            // With a target set, a drag of -45 turns only the target, to +45; the component's own
            // object keeps 330.
            Assert.Equal(45f, model.transform.localEulerAngles.y, 3);
            // The component's own object keeps the 330 it had before the target was set.
            Assert.Equal(330f, go.transform.localEulerAngles.y, 3);
        }

        static RectTransform Rect(string name, Transform parent, Vector2 anchorMin, Vector2 anchorMax, Vector2 size)
        {
            RectTransform rt = new GameObject(name).AddComponent<RectTransform>();
            rt.SetParent(parent, false);
            rt.anchorMin = anchorMin;
            rt.anchorMax = anchorMax;
            rt.sizeDelta = size;
            return rt;
        }

        [Fact]
        public void GuideMaskCutsItsHoleAtTheArrowAndLetsClicksThroughThere()
        {
            // With the screen at 1280 by 720 and the canvas centred at (640, 360), canvas
            // coordinates are the screen's offset from its centre.
            Screen.width = 1280;
            Screen.height = 720;
            Transform canvas = new GameObject("Canvas").AddComponent<Canvas>().transform;
            canvas.position = new Vector3(640f, 360f, 0f);
            Vector2 mid = new Vector2(0.5f, 0.5f);
            RectTransform arrow = Rect("arrow", canvas, mid, mid, new Vector2(80f, 40f));
            arrow.anchoredPosition = new Vector2(100f, 50f);
            RectTransform maskRT = Rect("mask", canvas, Vector2.zero, new Vector2(1f, 1f), Vector2.zero);
            RectTransform guide = Rect("guide", maskRT, mid, mid, new Vector2(10f, 10f));
            // A component added to an inactive object gets Awake only on activation, so the fields
            // set below are in place first.
            maskRT.gameObject.SetActive(false);
            GuideMask mask = maskRT.gameObject.AddComponent<GuideMask>();
            mask.guideImg = guide;
            // The arrow is set before Awake, as a scene sets it.
            mask.arrow = arrow;
            maskRT.gameObject.SetActive(true);

            PlayerLoop.RunFrame();

            // For an arrow anchored at the centre, the hole's centre is its anchored position,
            // (100, 50).
            Assert.Equal(new Vector2(100f, 50f), mask.center);
            // The guide sits at the arrow's lower right corner: (100, 50) plus half the width, 40,
            // and minus half the height, 20.
            Assert.Equal(new Vector2(140f, 30f), guide.anchoredPosition);
            // Screen point (740, 410) is canvas (100, 50), in the hole, so clicks pass. The point
            // (700, 360) is outside the hole, so clicks are blocked.
            Assert.False(mask.IsRaycastLocationValid(new Vector2(740f, 410f), null));
            Assert.True(mask.IsRaycastLocationValid(new Vector2(700f, 360f), null));

            // An arrow on the top edge (y 0 there): the hole's centre is half its height lower.
            RectTransform top = Rect("top", canvas, new Vector2(0.5f, 1f), new Vector2(0.5f, 1f), new Vector2(100f, 50f));
            top.pivot = new Vector2(0.5f, 1f);
            top.anchoredPosition = new Vector2(150f, 0f);
            mask.arrow = top;
            PlayerLoop.RunFrame();
            // Half the canvas height, 360, less half the arrow's height, 25, gives 335. The x
            // stays 150.
            Assert.Equal(new Vector2(150f, 335f), mask.center);

            // Arrows in the right-hand corners (x 0 there): the centre is half its size in from the corner.
            foreach (float y in new[] { 0f, 1f })
            {
                RectTransform corner = Rect("corner", canvas, new Vector2(1f, y), new Vector2(1f, y), new Vector2(100f, 50f));
                corner.pivot = new Vector2(1f, y);
                corner.anchoredPosition = new Vector2(0f, 0f);
                mask.arrow = corner;
                PlayerLoop.RunFrame();
                // Half the canvas width, 640, less half the arrow's width, 50, gives 590. The top
                // corner gives 335; the bottom corner gives -335.
                Assert.Equal(new Vector2(590f, y == 1f ? 335f : -335f), mask.center);
            }
        }

        [Fact]
        public void ChatTextWrapsAtTheRectWidthAndGrowsALineAtATime()
        {
            GameObject go = new GameObject("chat", typeof(RectTransform));
            Text text = go.AddComponent<Text>();
            text.fontSize = 20;
            RectTransform rt = (RectTransform)go.transform;
            rt.sizeDelta = new Vector2(100f, 30f);
            UMultiImageText chat = new UMultiImageText(go);
            chat.setMsg("x");
            // One short message fixes the height of a single line.
            float lineHeight = rt.sizeDelta.y;

            chat.setMsg("hello world again and again");
            string[] lines = text.text.Split('\n');
            // At 100 wide and font size 20, the message wraps into three lines, and joined back
            // together it loses no characters.
            Assert.Equal(3, lines.Length);
            Assert.Equal("hello world again and again", string.Join("", lines));
            // The rect grows by one line height for each line.
            Assert.Equal(3 * lineHeight, rt.sizeDelta.y);
            for (int i = 0; i < lines.Length; i++)
            {
                // Each line stays inside the width, and the next character would not have fitted.
                text.text = lines[i];
                Assert.True(text.preferredWidth < 100f);
                if (i + 1 < lines.Length)
                {
                    text.text = lines[i] + lines[i + 1][0];
                    Assert.True(text.preferredWidth >= 100f);
                }
            }

            chat.setMsg("ab#rcd");
            // "#r" becomes a line break, and the height becomes two lines.
            Assert.Equal("ab\ncd", text.text);
            Assert.Equal(2 * lineHeight, rt.sizeDelta.y);
        }
    }

    /// UButton runs its click listeners; a long press replaces the click that ends it.
    public class UButtonTests : SceneTest
    {
        readonly UButton button;
        readonly List<string> heard = new List<string>();

        public UButtonTests()
        {
            button = new GameObject("btn").AddComponent<UButton>();
            button.onClick = g => heard.Add("click " + g.name);
            ((UnityEngine.UI.Button)button).onClick.AddListener(() => heard.Add("event"));
            // One frame runs before each test, after both listeners are added.
            PlayerLoop.RunFrame();
        }

        static PointerEventData Pointer() { return new PointerEventData(null); }

        [Fact]
        public void ClickRunsTheButtonEventAndTheListener()
        {
            button.OnPointerDown(Pointer());
            button.OnPointerUp(Pointer());
            button.OnPointerClick(Pointer());

            // The button's own click event runs before the onClick delegate.
            Assert.Equal(new[] { "event", "click btn" }, heard);
        }

        [Fact]
        public void LongPressFiresOnceAndSwallowsTheClick()
        {
            button.onLongClick = g => heard.Add("long");
            button.OnPointerDown(Pointer());
            // Held past 1.5 seconds, the long press fires once. The click that ends it still
            // raises the button's event but not the onClick delegate.
            PlayerLoop.RunUntil(() => Time.time > 1.5f, 2f);
            button.OnPointerUp(Pointer());
            button.OnPointerClick(Pointer());

            Assert.Equal(new[] { "long", "event" }, heard);
        }
    }
}
