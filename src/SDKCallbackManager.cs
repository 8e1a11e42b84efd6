/*
 * Receives SDK results as strings and turns them into game state: a login result is split into
 * user fields in Global, platform tags are copied from SDKProxy, then the server-list and
 * validation steps run and loginCallback fires last. Switching user replays that login handling
 * and then shows a restart prompt, while logout only shows the prompt; both restart through
 * PhoneUtil with 1500.
 */
using UnityEngine;
using System.Collections;

public class SDKCallbackManager : MonoBehaviour {

	public System.Action loginCallback;

    public SDKCallbackManager()
    {
    }

    public void callback_showConfirm(string data)
    {
        SDKProxy.instance.callback_showConfirm(data);
    }
    
    public void callback_login(string result)
    {
        // Expects at least three newline-separated parts, e.g. "n\na\ne" gives uname "n", account
        // "a" and ext "e"; with fewer parts the indexing throws after some Global fields are
        // already set, and no callback runs.
        string[] materials = result.Split('\n');
        Global.uname = materials[0];
        Global.account = materials[1];
        Global.ext = materials[2];

        //登录成功后拿到了SDKProxy里的字段值
        Global.sdkPlatform = SDKProxy.instance.getPlatformTag();
        Global.sdkPlatformId = SDKProxy.instance.getPlatformId();
        Global.rawFNPTag = SDKProxy.instance.getRawFNPTag();
        Global.rawFNPid = SDKProxy.instance.getRawFNPid();
        Zero.ZeroEngine.Base.Logger.Warning("====== SDK: sdkPlatform: {0}, sdkPlatformId: {1}, rawFNPTag: {2}, rawFNPid: {3},uname:{4},account:{5},ext:{6}", Global.sdkPlatform, Global.sdkPlatformId, Global.rawFNPTag, Global.rawFNPid, Global.uname, Global.account, Global.ext);

        //初始化服务器列表
        initServerListForLoginValidate();
        //登录验证
        loginValidateCallback(string.Empty, null);


        //调用登录之后的回调
        if (loginCallback != null)
        {
            // Invoked last, so the callback sees Global already holding the new login and platform
            // fields.
            loginCallback();
        }
    }

    void initServerListForLoginValidate()
    {
		
    }

    IEnumerator loginValidate(string url)
    {
        WWW request = new WWW(url);
        yield return request;

        // The error and the text are captured before Dispose releases the request; text is read
        // only when error is null.
        var error = request.error;
        string msg = null;
        if (request.error == null)
            msg = request.text;
        request.Dispose();
        loginValidateCallback(error, msg);
    }

    void loginValidateCallback(string error, string msg)
    {
        
    }

    void onServerList()
    {
    }

    public void callback_switchUser(string result)
    {
        // Runs the full login handling first, so Global holds the new account before the restart
        // prompt appears.
        callback_login(result);
        SDKProxy.instance.showConfirm("提示", "帐号切换成功，请重新启动继续游戏", "重启", string.Empty, RestartGame, null);

    }

    public void callback_loginOut(string result)
    {
        Zero.ZeroEngine.Base.Logger.Warning("用户注销成功回调:callback_loginOut()");
        SDKProxy.instance.showConfirm("提示", "注销帐号成功，请重新登录继续游戏", "重新登录", string.Empty, RestartGame, null);
    }

    void RestartGame()
    {
        Core.Utils.PhoneUtil.restartGame(1500);
    }
}
