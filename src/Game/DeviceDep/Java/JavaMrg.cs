/*
 * Bridges the game and the Android activity. Init adds this component to the scene object named
 * "Main Camera", and Start then fetches the current activity through UnityPlayer; every outgoing
 * call goes through that activity object. Outgoing wrappers do nothing off Android, and most also
 * skip when the activity handle is still null, returning 0, -1, false or an empty string instead.
 * Methods that take a single string, such as endTalk, batteryChange and setWifiInfo, are the
 * receiving side: they parse the text and write it into PhoneUtil or run stored callbacks. Speech
 * uses the callback dictionary: startTalk stores the callback under TalkKeyString, ShowMessage
 * accumulates text, and endTalk hands the text over once.
 */
using System.Collections.Generic;
using UnityEngine;
using Core.Utils;
using vp_Timer = Zero.ZeroEngine.Base.vp_Timer;

namespace Game.DeviceDep.Java
{
    public class JavaMrg : MonoBehaviour
    {
        /// <summary>
        /// Assigned only by Init; getInstance returns null until Init has run.
        /// </summary>
        static JavaMrg instance;

        AndroidJavaClass jc;
        /// <summary>
        /// The current Android activity that receives the Java calls; stays null off Android and
        /// until Start has run, which is why most wrappers check it.
        /// </summary>
        AndroidJavaObject jo;

        /// <summary>
        /// Callbacks keyed by a caller-chosen string; storing under an existing key replaces the
        /// earlier callback, so only the latest callback per key is kept.
        /// </summary>
        private Dictionary<string, PhoneUtilDefine.CommonCallBack> callbackDic = new Dictionary<string, PhoneUtilDefine.CommonCallBack>();

        /// <summary>
        /// Text collected by ShowMessage until endTalk; it starts as null, and appending to a null
        /// string in C# yields just the appended text.
        /// </summary>
        private string contentMsg;

        public static readonly string TalkKeyString = "TalkKey";

        public int curMaxCharInput;

        /// <summary>
        /// Runs once, after Init has added the component, so Java calls made before the first frame
        /// find the activity handle still null.
        /// </summary>
        void Start()
        {
            // Android
            if (Application.platform == RuntimePlatform.Android)
            {
                jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                // Reads the static currentActivity field of UnityPlayer to get the running
                // activity.
                jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        public static JavaMrg getInstance()
        {
            return instance;
        }

        public static void Init()
        {
            // Adds a new component on every call, so the static always points to the most recently
            // added one; if no object is named exactly "Main Camera", Find returns null and
            // AddComponent throws.
            instance = GameObject.Find("Main Camera").AddComponent<JavaMrg>();
        }

        /// <summary>
        /// The params array is passed through as the Java method's argument list.
        /// </summary>
        public void Call(string methodName, params object[] para)
        {
            // Android
            if (Application.platform == RuntimePlatform.Android)
            {
                jo.Call(methodName, para);
            }
        }

        public void Call(string methodName)
        {
            // Android
            if (Application.platform == RuntimePlatform.Android)
            {
                // An empty argument array makes the Java method run with no parameters.
                jo.Call(methodName, new object[] { });
            }
        }

        public void Call(string methodName, string key, PhoneUtilDefine.CommonCallBack callback)
        {
            // Stored before the call is made, so the callback is already registered under its key
            // when the Java side responds.
            callbackDic[key] = callback;
            Call(methodName);
        }

        public void Call(string methodName, string key, PhoneUtilDefine.CommonCallBack callback, params object[] para)
        {
            callbackDic[key] = callback;
            Call(methodName, para);
        }

        /// <summary>
        /// Returns the Java method's int result, or -1 when not on Android or when the activity
        /// handle is missing.
        /// </summary>
        public int restartGame(long delayTime)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
                return jo.Call<int>("restartGame", delayTime);
            return -1;
        }

        public void ShowMessage(string msg)
        {
            // Appends instead of replacing, so several pieces before endTalk join up, e.g. "ab"
            // then "cd" gives "abcd".
            contentMsg += msg;
        }

        /// <summary>
        /// 处理语音转换字符串结束
        /// </summary>
        /// <param name="msg"></param>
        public void endTalk(string msg)
        {
            Zero.ZeroEngine.Base.Logger.Warning("调用了结束说话");

            // Asks the Java side to run pcm2amr with FileUtils.root before the collected text is
            // handed to the callback.
            getInstance().Call("pcm2amr", FileUtils.root);
            // The talk callback runs at most once per startTalk because it is removed right after
            // it is invoked; a second endTalk finds no callback and passes the text nowhere.
            if (callbackDic.ContainsKey(TalkKeyString))
            {
                callbackDic[TalkKeyString](contentMsg);
                callbackDic.Remove(TalkKeyString);
            }
            // Cleared even when no callback was registered, so the next talk session starts with
            // an empty buffer.
            contentMsg = string.Empty;
        }

        public void startTalk(PhoneUtilDefine.CommonCallBack callback)
        {
            Zero.ZeroEngine.Base.Logger.Warning("调用了说话");

            // Sends the audio folder, persistentDataPath + "/audio", and only afterwards stores
            // the callback, replacing any earlier talk callback.
            getInstance().Call("startTalk", Application.persistentDataPath + "/audio");
            callbackDic[TalkKeyString] = callback;
        }

        /// <summary>
        /// 获取初始电源状态
        /// </summary>
        public void firstGetBattery()
        {
            getInstance().Call("firstGetBattery");
        }
 
        public void talkVolume(string msg)
        {
        }

        /// <summary>
        /// 电池电量改变
        /// </summary>
        /// <param name="value"></param>
        public void batteryChange(string value)
        {
            // int.Parse throws FormatException for non-numeric text such as an empty string, so
            // the value must arrive as plain digits.
            PhoneUtil.Battery = int.Parse(value);
        }

        /// <summary>
        /// 电池充电状态改变
        /// </summary>
        /// <param name="value"></param>
        public void batteryStateChange(string value)
        {
            // Parsed the same way as the battery level, so non-numeric state text throws before
            // PhoneUtil is updated.
            PhoneUtil.SetBatteryState(int.Parse(value));
        }

        /// <summary>
        /// 网络状态改变
        /// </summary>
        /// <param name="value"></param>
        public void networkChange(string value)
        {
        }

        /// <summary>
        /// 获取wifi信息
        /// </summary>
        public void getWifiInfo()
        {
            getInstance().Call("getWifiInfo");
        }

        /// <summary>
        /// 设置wifi信息
        /// </summary>
        /// <param name="value"></param>
        public void setWifiInfo(string value)
        {
            // Expects "name:speed:strength", e.g. "Home:54:-60" gives WifiName "Home", WifiSpeed
            // 54 and WifiStrength -60; fewer than three parts throws IndexOutOfRangeException, and
            // a name that contains ':' shifts every field after it.
            string[] tmpStrArr = value.Split(':');

            PhoneUtil.WifiName = tmpStrArr[0];
            PhoneUtil.WifiSpeed = int.Parse(tmpStrArr[1]);
            PhoneUtil.WifiStrength = int.Parse(tmpStrArr[2]);
        }

        public void showJavaLog(string msg)
        {
        }
        
		public void UpdateBGSize()
        {
            Zero.ZeroEngine.Base.Logger.Warning("收到来自Java的消息，调用UpdateBGSize()");
            Zero.ZeroEngine.Base.Logger.Warning("===== 1 调整DriverLoadingBG大小。当前Screen.width：{0}，Screen.height：{1}", Screen.width, Screen.height);
            // Defers the resize by 0.1 seconds through vp_Timer; the second log then shows the
            // screen size as read after the delay.
            vp_Timer.In(0.1f, OnUpdateBGSize);
        }

        private void OnUpdateBGSize()
        {
            Zero.ZeroEngine.Base.Logger.Warning("===== 2 调整DriverLoadingBG大小。当前Screen.width：{0}，Screen.height：{1}", Screen.width, Screen.height);
            DriverLoadingBG.instance.UpdateBGSize();
        }
        /// <summary>
        /// 设置游戏视图的沉浸式模式
        /// </summary>
        /// <param name="enableImeersionModel"></param>
        public void SetEnableImeersionModel(bool enableImeersionModel)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("SetEnableImeersionModel", enableImeersionModel);
            }
        }

        /// <summary>
        /// 开启5秒后自动隐藏导航栏的定时器
        /// </summary>
        public void StartNavHideTimer(int time)
        {
            // Returns early when the version code from SDKProxy parses below 135, e.g. "134" stops
            // here while "135" goes on; a non-numeric version code makes int.Parse throw.
            if (int.Parse(SDKProxy.instance.getVersionCode()) < 135)
            {
                return;
            }
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("StartNavHideTimer", time);
            }
        }

        /// <summary>
        /// 结束5秒后自动隐藏导航栏的定时器
        /// </summary>
        public void EndNavHideTimer()
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("EndNavHideTimer");
            }
        }

        public void showHalfKB(string[] args)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                // A string[] converts implicitly to object[], so each string becomes a separate
                // argument to the Java method rather than one array argument.
                jo.Call("showeditBox", args);
            }
        }
        public void CloseHalfKB(string value)
        {
            CheckCharInputLength();
        }

        public void UpdateHalfKB(string value)
        {
        }

        private void CheckCharInputLength()
        {
       
        }

        public void OnInputClick(string xy)
        {
        }
        public void CanelInput(string value)
        {
        }
		

        /// <summary>
        /// 是否开启了旋转设置
        /// </summary>
        /// <returns></returns>
        public bool IsOpenRotationSetting()
        {
            // Unlike most wrappers, this one checks only the activity handle and not the platform.
            bool isOpen = false;
            string result = string.Empty;
            if (jo != null)
            {
                result = jo.Call<string>("GetRotationSetting");
            }
            // Any reply other than exactly "Yes", including the empty default used when there is
            // no activity handle, counts as rotation off.
            isOpen = (result == "Yes");
            Zero.ZeroEngine.Base.Logger.Warning("系统是否开启了屏幕旋转：{0}，字符串：{1}", isOpen, result);
            return isOpen;
        }
        /// <summary>
        /// 与Java代码同步，当系统的旋转角度改变时（准确的说是，用户在打开游戏的状态下修改手机的角度），Java会调用一次这个方法
        /// </summary>
        /// <param name="value"></param>
        public void RotateSetChangeCallBack(string value)
        {
            // Re-applies the screen rotation setting so the game follows the new system value.
            DeviceDepConfigMgr.instance.ApplyScreenRotationSetting();
        }
        /// <summary>
        /// 获取 独占内存
        /// </summary>
        /// <returns></returns>
        public int GetTotalPrivateDirtyMem()
        {
            // Stays 0 when not on Android or when there is no activity handle, so a 0 result can
            // also mean the value could not be read.
            int result = 0;
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                result = jo.Call<int>("GetTotalPrivateDirtyMem");
            }
            return result;
        }
        /// <summary>
        /// 获取 实际内存
        /// </summary>
        /// <returns></returns>
        public int GetTotalPssMem()
        {
            // Same fallback as the other memory queries: 0 when the Java call cannot be made.
            int result = 0;
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                result = jo.Call<int>("GetTotalPssMem");
            }
            return result;
        }
        /// <summary>
        /// 获取 共享内存
        /// </summary>
        /// <returns></returns>
        public int GetTotalSharedDirtyMem()
        {
            // Same fallback as the other memory queries: 0 when the Java call cannot be made.
            int result = 0;
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                result = jo.Call<int>("GetTotalSharedDirtyMem");
            }
            return result;
        }
        /// <summary>
        /// 打开相册：通过这个方式打开手机相册时，不会出现裁剪图片的步骤，图片即为原图
        /// </summary>
        /// <returns></returns>
        public string GetCameraPath()
        {
            // Returns the Java result as it is, or an empty string when the call cannot be made.
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                return jo.Call<string>("getCameraPath");
            }
            return string.Empty;
        }
        /// <summary>
        /// 将传入的文件通知到系统，在相册中就可以找到
        /// </summary>
        /// <param name="filePath"></param>
        public void RefreshGalleryForFile(string filePath)
        {
            // Null or empty paths return before any Java call is attempted.
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("RefreshGalleryForFile", filePath);
            }
        }
        /// <summary>
        /// 打开分享功能
        /// </summary>
        /// <param name="title"></param>
        /// <param name="txtContent"></param>
        /// <param name="barCodePath"></param>
        public void ShareToApp(DeviceDepTool.ShareAppType appType, string title, string txtContent, string barCodePath)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                // The share type is sent as its int value, with arguments in the order type,
                // title, text, image path.
                jo.Call("onShare", (int)appType, title, txtContent, barCodePath);
            }
        }
        public void CopyStrToClipboard(string str)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("CopyTextToPhone", str);
            }
        }

        // ==== 微信相关 ==== //
        /// <summary>
        /// 初始化微信API的ID
        /// </summary>
        /// <param name="appID"></param>
        public void InitWXAPI(string appID)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("InitWXAPI", appID);
            }
        }
        /// <summary>
        /// 分享到微信
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="url">超链接</param>
        /// <param name="appType">分享朋友、朋友圈</param>
        public void ShareByWX(string title, string url, DeviceDepTool.ShareAppType appType)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                // The argument order differs from ShareToApp: here the share type comes last.
                jo.Call("ShareByWechat", title, url, (int)appType);
            }
        }

        // ==== bugly相关 ==== //
        /// <summary>
        /// 初始化bugly的参数
        /// </summary>
        /// <param name="appID"></param>
        public void InitBugly(string appID, string appKey, bool isDebug)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                // The debug flag is passed through as a Java boolean together with the two
                // identifier strings.
                jo.Call("InitBugly", appID, appKey, isDebug);
            }
        }
        /// <summary>
        /// 测试使用，模拟报bugly异常
        /// </summary>
        public void TestBuglyCrash()
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("TestBuglyCrash");
            }
        }

        /// <summary>
        /// 注册推送
        /// </summary>
        public void XGRegisterPush()
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("XGRegisterPush");
            }
        }
        /// <summary>
        /// 注册推送，每个设备的用户可以设置账号，然后服务器推送消息的时候，可以根据玩家账号的不同选择推送到不同的设备
        /// </summary>
        public void XGRegisterPush(string account)
        {
            // Same Java method name as the no-argument overload; the extra account string makes
            // AndroidJavaObject look up the one-parameter Java method.
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("XGRegisterPush", account);
            }
        }
        /// <summary>
        /// 反注册推送
        /// </summary>
        public void XGUnregisterPush()
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("XGUnregisterPush");
            }
        }
        /// <summary>
        /// 设置标签，每个设备可以设置多个标签，然后服务器推送消息的时候，可以根据玩家标签的不同选择推送到不同的设备
        /// </summary>
        public void XGSetTag(string tag)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                // Each call sends a single tag; adding several tags takes several calls.
                jo.Call("XGSetTag", tag);
            }
        }
        /// <summary>
        /// 删除标签，删除已有的标签
        /// </summary>
        /// <param name="tag"></param>
        public void XGDeleteTag(string tag)
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                jo.Call("XGDeleteTag", tag);
            }
        }
        /// <summary>
        /// 获取token信息
        /// </summary>
        /// <returns></returns>
        public string XGGetToken()
        {
            if (Application.platform == RuntimePlatform.Android && jo != null)
            {
                // Returns the token string from Java, or an empty string when the call cannot be
                // made.
                return jo.Call<string>("XGGetToken");
            }
            return string.Empty;
        }
    }
}
