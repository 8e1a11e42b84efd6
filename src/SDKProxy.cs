/*
 * Routes platform SDK requests. When the SDK is enabled, each request calls the Java method of the
 * same name on the current Android activity. Otherwise, void requests are logged and go to
 * NativeSdk.Call, string queries return fixed defaults, and network status comes from
 * Application.internetReachability. Confirm dialogs keep their two callbacks here until
 * callback_showConfirm delivers the pressed button. The single instance is created on first access
 * and then shared.
 */
using UnityEngine;
using NativeSDK;
using Logger = Zero.ZeroEngine.Base.Logger;

/// <summary>
/// 平台 SDK 代理: 安卓上调用当前 Activity 的同名方法, SDK 的结果以 UnitySendMessage 发给回调物体
/// (SDKCallbackManager); 其它平台交给 SDK 的替身 (NativeSdk: 测试帐号登录), 取值返回默认值
/// </summary>
public class SDKProxy
{
    public delegate void callback();

    private static SDKProxy _instance;
    public static SDKProxy instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SDKProxy();
            }
            return _instance;
        }
    }

    // 为 true 时不调用原生 SDK
    public bool editorMode = Application.platform != RuntimePlatform.Android;

    public string platformName
    {
        get { return Application.platform.ToString(); }
    }

    private AndroidJavaObject _activity;
    private callback _confirmOk;
    private callback _confirmCancel;

    public bool isSDKEnabled()
    {
        // Both checks are needed because editorMode starts false only on Android but is public, so
        // setting it true on a device forces the non-SDK path.
        return !editorMode && Application.platform == RuntimePlatform.Android;
    }

    private AndroidJavaObject activity
    {
        get
        {
            // The activity is looked up once through UnityPlayer.currentActivity and cached for
            // all later calls.
            if (_activity == null)
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                _activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
            return _activity;
        }
    }

    /// <summary>
    /// The args are forwarded unchanged to AndroidJavaObject.Call, so their order and types must
    /// match the Java method's parameters.
    /// </summary>
    private void Call(string method, params object[] args)
    {
        if (isSDKEnabled())
        {
            activity.Call(method, args);
        }
        else
        {
            Logger.Info("SDKProxy.{0} (SDK stand-in)", method);
            NativeSdk.Call(method, args);
        }
    }

    private string CallStr(string method, string defaultValue)
    {
        if (isSDKEnabled())
        {
            // The Java method is called with no arguments. defaultValue is used only when the SDK
            // is disabled, not when Java returns null.
            return activity.Call<string>(method);
        }
        return defaultValue;
    }

    public string getPlatformId() { return CallStr("getPlatformId", string.Empty); }
    public string getPlatformTag() { return CallStr("getPlatformTag", string.Empty); }
    public string getRawFNPid() { return CallStr("getRawFNPid", string.Empty); }
    public string getRawFNPTag() { return CallStr("getRawFNPTag", string.Empty); }
    public string getPackageName() { return CallStr("getPackageName", Application.bundleIdentifier); }
    // 整数的版本号 (JavaMrg 按整数比较)
    public string getVersionCode() { return CallStr("getVersionCode", "0"); }
    public string getVersionName() { return CallStr("getVersionName", Application.version); }

    public CheckNetworkStatusResult getNetworkStatus()
    {
        if (isSDKEnabled())
        {
            // The Java int is cast straight to CheckNetworkStatusResult, so the Java side must use
            // the same numbering as the enum.
            return (CheckNetworkStatusResult)activity.Call<int>("getNetworkStatus");
        }
        // Without the SDK, LAN reachability counts as Wi-Fi, carrier data counts as mobile, and
        // anything else counts as not reachable.
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                return CheckNetworkStatusResult.ReachableViaWifi;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                return CheckNetworkStatusResult.ReachableViaMobile;
            default:
                return CheckNetworkStatusResult.NotReachable;
        }
    }

    // SDK 的回调发给这个物体
    public void setDefaultCallbackGameObj(string objName)
    {
        Call("setDefaultCallbackGameObj", objName);
    }

    public void checkAppVersion() { Call("checkAppVersion"); }
    // 登录结果以 callback_login 回调
    public void login() { Call("login"); }
    public void switchUser() { Call("switchUser"); }
    public void logout() { Call("logout"); }

    public void log(SdkLogType type, string playerid, string servFlag, string player, string level, string statName, string extra)
    {
        // The log type travels as its int value.
        Call("log", (int)type, playerid, servFlag, player, level, statName, extra);
    }

    public void pay(string platformid, string roleid, string serverflag, string productid, string productname, string amount, string sanbox, string ext)
    {
        Call("pay", platformid, roleid, serverflag, productid, productname, amount, sanbox, ext);
    }

    public void showAssistant() { Call("showAssistant"); }
    public void closeAssistant() { Call("closeAssistant"); }

    // 退出游戏: 由 SDK 处理
    public void exit() { Call("exit"); }

    public void toast(string msg) { Call("toast", msg); }

    // 确认框: 按下的按钮以 callback_showConfirm 回调
    public void showConfirm(string title, string message, string okBtnLabel, string cancelBtnLabel, callback okCallback, callback cancelCallback)
    {
        // A second showConfirm before the answer arrives replaces the stored callbacks, so only
        // the latest dialog's callbacks can fire.
        _confirmOk = okCallback;
        _confirmCancel = cancelCallback;
        Call("showConfirm", title, message, okBtnLabel, cancelBtnLabel);
    }

    // btnId: "ok" 为确定, 其它为取消
    public void callback_showConfirm(string btnId)
    {
        // Any id other than "ok", including null, selects the cancel callback.
        callback cb = btnId == "ok" ? _confirmOk : _confirmCancel;
        // Both slots are cleared before invoking, so a callback that opens a new confirm keeps the
        // new callbacks, and a repeated answer does nothing.
        _confirmOk = null;
        _confirmCancel = null;
        if (cb != null)
        {
            cb();
        }
    }

    public void showCustomerService() { Call("showCustomerService"); }
    public void showUserCenter() { Call("showUserCenter"); }
    public void showBBS() { Call("showBBS"); }
    public void showHomeWeb() { Call("showHomeWeb"); }
    public void showGift() { Call("showGift"); }
    public void showSociety() { Call("showSociety"); }
}
