/*
 * A MonoBehaviour singleton, created on its own GameObject the first time instance is read, that
 * polls keys every frame. F5 reloads the Lua side by clearing game state, destroying and
 * restarting LuaScriptMgr, then calling the app-init function again. Escape only writes a log
 * line.
 */
using UnityEngine;
using Zero.ZeroEngine.Base;

public class KeyBoardManager :MonoBehaviour {
    private static KeyBoardManager _instance;

    public KeyBoardManager()
    {
    }

    public static KeyBoardManager instance
    {
        get
        {
            if(_instance == null)
            {
                GameObject gameOb = new GameObject("KeyBoardManager");
                _instance = gameOb.gameObject.AddComponent<KeyBoardManager>();
            }
            return _instance;
        }
    }


    public void Init()
    {
            
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F5))
        {
            // Order matters here: Clear runs in Lua before Destroy, and OnAppInited is called only
            // after Start has brought LuaScriptMgr back up.
            LuaScriptMgr.Instance.CallLuaFunction("GameCourse.Clear");	
            LuaScriptMgr.Instance.Destroy();
            LuaScriptMgr.Instance.Start();
            LuaScriptMgr.Instance.CallLuaFunction("GameCourse.OnAppInited");
        }

        //手机菜单键
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Zero.ZeroEngine.Base.Logger.Error("KeyCode.Escape pressed");
        }
    }
}
