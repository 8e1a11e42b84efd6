using System;
using System.IO;
using UnityEngine;

namespace Tests
{
    /// Tests of jobs that run in the started game: the player's first scene with UMain over the shipped
    /// StreamingAssets, a fresh persistent folder, no update check (no servers here).
    public abstract class StartedGameTest : SceneTest, IDisposable
    {
        protected readonly string persistent = Path.Combine(Path.GetTempPath(), "jobsa-" + Guid.NewGuid().ToString("N"));
        readonly string savedData = Application.streamingAssetsPath, savedDataPath = Application.dataPath, savedPersistent = Application.persistentDataPath, savedLogin = AppConst.LoginUrl;

        protected StartedGameTest()
        {
            Application.streamingAssetsPath = ShippedAssets;
            Application.dataPath = Path.GetDirectoryName(Application.streamingAssetsPath);
            Application.persistentDataPath = persistent;
            Directory.CreateDirectory(persistent);
            // No servers here: no update check, and the sign-in's server list is a file that isn't there.
            Global.isCheckUpdate = false;
            AppConst.LoginUrl = "file://" + Path.Combine(persistent, "no-login-server");
        }

        public virtual void Dispose()
        {
            // The pools outlive the scene and the Lua state: they let go of this test's Lua functions.
            MELRAVO.Game.Role.Player.PlayerObjectPool.Instance.OnLoaded = null;
            MELRAVO.Game.Prop.BubbleObjectPool.Instance.OnLoaded = null;
            MELRAVO.Game.Map.GrassObjectPool.Instance.OnLoaded = null;
            MELRAVO.Game.Map.FoodObjectPool.Instance.OnLoaded = null;
            PlayerLoop.Reset();
            Global.isCheckUpdate = true;
            AppConst.LoginUrl = savedLogin;
            Application.streamingAssetsPath = savedData;
            Application.dataPath = savedDataPath;
            Application.persistentDataPath = savedPersistent;
            if (Directory.Exists(persistent)) Directory.Delete(persistent, true);
        }

        protected static LuaScriptMgr lua { get { return LuaScriptMgr.Instance; } }

        /// Builds the first scene and runs until Lua's GameCourse.OnAppInited has run.
        protected static UMain StartGame()
        {
            UMain main = UnityPlayer.Player.BuildFirstScene();
            if (!PlayerLoop.RunUntil(() => lua.lua != null && true.Equals(lua.lua["GameCourse.inited"]), 10f))
            {
                throw new Exception("the game did not reach GameCourse.OnAppInited");
            }
            return main;
        }

        /// Runs a frame with a left click at a point of the screen, in GUI coordinates (from the top left).
        protected static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, Screen.height - y, 0);
            Input.PressKey(KeyCode.Mouse0);
            PlayerLoop.RunFrame();
            Input.ReleaseKey(KeyCode.Mouse0);
        }
    }
}
