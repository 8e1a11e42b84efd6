using System.Reflection;

/// <summary>
/// 全局数据: 游戏程序集, 是否检查更新, SDK 登录得到的帐号信息, 更新服务器地址
/// </summary>
public static class Global
{
    /// <summary>
    /// 更新服务器地址. 由设置给出 (环境变量 GAME_UPDATE_URL, GAME_UPDATE_PACKAGE_URL), 默认指向本机
    /// </summary>
    public class UrlList
    {
        public string updateUrl = AppConst.Setting("GAME_UPDATE_URL", "http://localhost:8080/update");
        public string updatePacakgeUrl = AppConst.Setting("GAME_UPDATE_PACKAGE_URL", "http://localhost:8080/update");
    }

    // 游戏代码所在的程序集 (按类型名添加组件时用)
    public static Assembly assembly = typeof(Global).Assembly;

    // 是否检查版本更新
    public static bool isCheckUpdate = true;

    public static UrlList urlList = new UrlList();

    // SDK 登录回调填入
    public static string uname = string.Empty;
    public static string account = string.Empty;
    public static string ext = string.Empty;
    public static string sdkPlatform = string.Empty;
    public static string sdkPlatformId = string.Empty;
    public static string rawFNPTag = string.Empty;
    public static string rawFNPid = string.Empty;
}
