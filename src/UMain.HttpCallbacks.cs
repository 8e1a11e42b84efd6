using UnityEngine;
using Logger = Zero.ZeroEngine.Base.Logger;

/// <summary>
/// UMain 的另一部分: 登录后 HTTP 请求 (服务器列表, 玩家信息) 的回调
/// </summary>
public partial class UMain
{
    // 玩家信息返回: 交给 Lua 的用户中心 (头像地址等)
    void SetPicurl(WWW www)
    {
        LuaScriptMgr.Instance.CallLuaFunction("UserCenterModel.SetPicurl", www.text);
    }

    void GetServerListFailed(string url, string error)
    {
        Logger.Error("获取服务器列表失败，url：{0}，错误信息：{1}", url, error);
    }

    void GetUserInfoFailed(string url, string error)
    {
        Logger.Error("获取玩家信息失败，url：{0}，错误信息：{1}", url, error);
    }
}
