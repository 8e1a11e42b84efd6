using System;

/// <summary>
/// 应用常量: 游戏服务器与登录服务器的地址. 由设置给出 (环境变量 GAME_SERVER_HOST, GAME_SERVER_PORT,
/// GAME_LOGIN_URL), 默认指向本机. 地址在 C# 中没有用到, Lua 经 LuaBinder 的 AppConstWrap 取用
/// </summary>
public class AppConst
{
    public static string SocketAddress = Setting("GAME_SERVER_HOST", "localhost");
    public static int SocketPort = int.Parse(Setting("GAME_SERVER_PORT", "8081"));
    public static string LoginUrl = Setting("GAME_LOGIN_URL", "http://localhost:8080/login");

    // 设置: 环境变量的值, 没有时用默认值 (去掉末尾的 '/')
    internal static string Setting(string name, string defaultValue)
    {
        string value = Environment.GetEnvironmentVariable(name);
        return (string.IsNullOrEmpty(value) ? defaultValue : value).TrimEnd('/');
    }
}
