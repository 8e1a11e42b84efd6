/*
 * Sends the strings the Java side would send to the "Main Camera" object, then reads the results
 * through the Lua PhoneUtil module or straight from the C# device tools. Each test starts the game
 * and looks the camera up again before sending anything, because the Java helper uses the camera
 * field. The screen-size test changes Screen's size and puts it back in a finally block, so later
 * tests see the original size.
 */
using Game.DeviceDep;
using Game.DeviceDep.Java;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// The device bridge off Android: the Java side's messages to the main camera reach the phone
    /// info Lua reads, and the calls into Java answer their non-Android values.
    public class DeviceTests : StartedGameTest
    {
        /// <summary>
        /// Set in each test right after StartGame, so it must be assigned before the first Java
        /// call.
        /// </summary>
        GameObject camera;

        /// <summary>
        /// Stands in for a message from the Java side: SendMessage calls the method of that name on
        /// the camera's components, passing the string.
        /// </summary>
        void Java(string method, string value)
        {
            camera.SendMessage(method, value);
        }

        [Fact]
        public void JavaMessagesReachThePhoneInfoLuaReads()
        {
            StartGame();
            camera = GameObject.Find("Main Camera");
            Assert.Same(camera.GetComponent<JavaMrg>(), JavaMrg.getInstance());
            // The expected array below traces these: battery 57 reads as 57.0, state 2 counts as
            // charging, and "home:72:-55" gives WifiName "home" and WifiSpeed 72.
            Java("batteryChange", "57");
            Java("batteryStateChange", "2");
            Java("setWifiInfo", "home:72:-55");
            object[] r = lua.DoString(@"
                local P = import 'Core.Utils.PhoneUtil'
                return P.GetBattery(), P.IsBatteryCharge(), P.WifiName, P.WifiSpeed, P.GetPhoneWifiValue(), P.GetUsedMem(), P.restartGame(100)");
            // Lua numbers come back as doubles, so 57 and 72 compare as 57.0 and 72.0; GetUsedMem
            // answers the string "0" and restartGame answers -1 here.
            Assert.Equal(new object[] { 57.0, true, "home", 72.0, 4.0, "0", -1.0 }, r);

            // State 3 is not charging, so the same query now gives false.
            Java("batteryStateChange", "3");
            Assert.Equal(false, lua.DoString("return import('Core.Utils.PhoneUtil').IsBatteryCharge()")[0]);

            // Off Android the rotation setting reads as off: a change notice locks the screen's turning.
            Screen.autorotateToLandscapeRight = true;
            Java("RotateSetChangeCallBack", "1");
            Assert.False(Screen.autorotateToLandscapeRight);

            // The reachability is saved first and restored at the end, so the faked carrier
            // network does not reach later tests.
            NetworkReachability reach = Application.internetReachability;
            Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
            // GetNetWorkType stores its answer in P.nm rather than returning it; a carrier data
            // connection reads as "3G".
            Assert.Equal("3G", lua.DoString("local P = import 'Core.Utils.PhoneUtil' P.GetNetWorkType() return P.nm")[0]);
            Application.internetReachability = reach;
        }

        [Fact]
        public void SpeechPartsGatherUntilEndTalkHandsThemToLuaOnce()
        {
            StartGame();
            camera = GameObject.Find("Main Camera");
            lua.DoString("import('Core.Utils.PhoneUtil').StartTalk(function(text) Heard = text; Calls = (Calls or 0) + 1 end)");
            Java("ShowMessage", "你好");
            Java("ShowMessage", "世界");
            // endTalk hands the parts to the StartTalk callback, joined in the order they arrived.
            Java("endTalk", string.Empty);
            Assert.Equal("你好世界", lua.lua["Heard"]);

            // Without a new start the next end only drops the text.
            Java("ShowMessage", "再见");
            Java("endTalk", string.Empty);
            // Calls stays at 1: the second endTalk ran no callback, so each StartTalk's callback
            // is used once.
            Assert.Equal(1.0, lua.lua["Calls"]);
            // After a fresh StartTalk only the new part comes back, so the dropped text did not
            // carry over.
            lua.DoString("import('Core.Utils.PhoneUtil').StartTalk(function(text) Heard = text end)");
            Java("ShowMessage", "好");
            Java("endTalk", string.Empty);
            Assert.Equal("好", lua.lua["Heard"]);
        }

        [Fact]
        public void AScreenSizeNoticeResizesTheLoadingBackgroundATenthOfASecondLater()
        {
            // Screen's size is shared state, and the swap below would leave it changed for other
            // tests without the finally block.
            int width = Screen.width, height = Screen.height;
            try
            {
                StartGame();
                camera = GameObject.Find("Main Camera");
                RectTransform bg = (RectTransform)GameObject.Find("DriverLoadingBG").transform;
                Assert.Equal(new Vector2(width, height), bg.sizeDelta);
                Screen.width = height;
                Screen.height = width;
                // Width and height are swapped to mimic a rotation; the notice carries no value of
                // its own.
                Java("UpdateBGSize", null);
                PlayerLoop.RunFrame();
                // One frame later the size is still the old one; the 0.15 s limit on RunUntil
                // bounds the tenth-of-a-second delay.
                Assert.Equal(new Vector2(width, height), bg.sizeDelta);
                Assert.True(PlayerLoop.RunUntil(() => bg.sizeDelta == new Vector2(height, width), 0.15f));
            }
            finally
            {
                Screen.width = width;
                Screen.height = height;
            }
        }

        [Fact]
        public void OffAndroidTheDeviceToolsAnswerTheirEmptyValues()
        {
            StartGame();
            JavaMrg java = JavaMrg.getInstance();
            // Each call answers its non-Android value without a Java side: false, 0 and empty
            // strings.
            Assert.False(java.IsOpenRotationSetting());
            Assert.Equal(0, java.GetTotalPssMem());
            DeviceDepTool tool = DeviceDepTool.instance;
            Assert.Equal(string.Empty, tool.GetCameraPath());
            Assert.Equal(string.Empty, tool.XGGetToken());
            // The share and Bugly calls are only checked for not throwing.
            tool.ShareToApp(DeviceDepTool.ShareAppType.QQ, "title", "text", "code.png");
            tool.InitBugly("id", "key", false);
            // The platform's properties have no Java side to ask.
            Assert.Null(DevProperty.instance.GetCpuName());
            DevProperty.instance.call("GetFreeMem");
        }
    }
}
