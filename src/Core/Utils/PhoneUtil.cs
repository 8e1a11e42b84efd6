/*
 * Holds device and network information in static fields and exposes phone features through static
 * methods. Most fields are read from UnityEngine.SystemInfo and Screen when the class is first
 * used. Some values are refreshed by calls: GetNetWorkType maps Unity's reachability to nm,
 * GetIPAddress fills ip, and SetBatteryState stores the state and raises BATTERY_STATE_CHANGE.
 * Voice chat, volume, restart and memory queries go through JavaMrg's singleton, and
 * PhoneUtilDefine supplies the callback delegate types that StartTalk uses.
 */
using UnityEngine;
using System;
using Zero.ZeroEngine.Base;

namespace Core.Utils
{
    public class PhoneUtilDefine
    {
        /// <summary>
        /// This callback takes untyped arguments; it is the shape StartTalk hands to
        /// JavaMrg.startTalk.
        /// </summary>
        public delegate void CommonCallBack(params object[] args);

        /// <summary>
        /// 消息回调方法
        /// </summary>
        /// <param name="msg"></param>
        public delegate void MsgCallBack(string msg);

    }

    public class PhoneUtil
    {
        public static string device_id = UnityEngine.SystemInfo.deviceUniqueIdentifier;
        public static string os = UnityEngine.SystemInfo.operatingSystem;
        public static string os_version = "2.3.4";
        public static string device = UnityEngine.SystemInfo.deviceModel;
        public static string device_type = UnityEngine.SystemInfo.deviceType.ToString();
        /// <summary>
        /// Captured once during static initialization, so the value reads like 1920*1080 for the
        /// resolution at that moment and does not follow later changes.
        /// </summary>
        public static string screen = UnityEngine.Screen.width + "*" + UnityEngine.Screen.height;
        public static string mno = "中国移动";
        /// <summary>
        /// This default stays until GetNetWorkType or ReceiveNetWorkType overwrites it.
        /// </summary>
        public static string nm = "WIFI";
        public static string ip = string.Empty;
        public static string processInfo = string.Empty;
        public static bool isInBackground = false;

        //电池
        public static int Battery = 0;
        public static int BatteryState = 0; //0－Unknown（未知）；1－Unplugged（未充电）；2－charging（正充电）； 3－Full（满电）；

        //wifi
        public static string WifiName;
        /// <summary>
        /// A negative signal reading that GetPhoneWifiValue buckets into levels 0 to 5.
        /// </summary>
        public static int WifiStrength; 
        public static int WifiSpeed = 0; 

        public PhoneUtil() { }

        /// <summary>
        /// 系统震动
        /// </summary>
        public static void Vibrate()
        {
            UnityEngine.Handheld.Vibrate();
        }

        public static void DonotSleep()
        {
            // NeverSleep keeps the screen from dimming or locking while the app runs.
            UnityEngine.Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;
        }

        public static void CopyTextToPhone(string text)
        {
        }

        public static void GetOSVersion()
        {
        }

        public static void GetAppVersion()
        {
        }
        
        public static void GetSpeechInitState()
        {
        }

        public static void ReceiveAppVersion(string str)
        {
        }

        public static void GetOperator()
        {
        }

        /// <summary>
        /// 获取手机网络类型
        /// </summary>
        /// <returns></returns>
        public static void GetNetWorkType()
        {
            // LAN reachability is reported as WIFI and any carrier data network as 3G.
            if (Application.internetReachability == NetworkReachability.NotReachable) { nm = "NONE"; }
            else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) { nm = "WIFI"; }
            else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) { nm = "3G"; }
            else { nm = "NONE"; }
        }

        /// <summary>
        /// 手机电池电量
        /// </summary>
        /// <returns></returns>
        public static float GetBattery()
        {
            // Battery starts at 0 and is only read here, widened to float.
            return Battery;
        }

        public static bool IsBatteryCharge() {
            // In the BatteryState table, 2 is the charging code.
            return BatteryState == 2;
        }

        public static void SetBatteryState(int state)
        {
            // The state is stored before the event fires, so listeners that call IsBatteryCharge
            // see the new value.
            BatteryState = state;
            EventDispatcher.TriggerEvent(GlobalEvents.BATTERY_STATE_CHANGE);
        }

        /// <summary>
        /// 获取当前手机wifi信号量的值
        /// </summary>
        /// <returns></returns>
        public static int GetPhoneWifiValue()
        {
            // The buckets work as follows: 0 to -50 gives 5, down to -70 gives 4, down to -80
            // gives 3 and down to -100 gives 2. Anything outside 0 to -100, including -200 and
            // positive values, gives 0. Shared boundaries go to the higher bucket; for example,
            // -50 returns 5 and -70 returns 4.
            if (WifiStrength <= 0 && WifiStrength >= -50) {
                return 5;
            } else if (WifiStrength <= -50 && WifiStrength >= -70) {
                return 4;
            } else if (WifiStrength <= -70 && WifiStrength >= -80) {
                return 3;
            } else if (WifiStrength <= -80 && WifiStrength >= -100) {
                return 2;
            } else if (WifiStrength <= -80 && WifiStrength >= -100) {
                return 1;
            } else if (WifiStrength == -200) {
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// 获取手机信号强度
        /// </summary>
        /// <returns></returns>
        public static int GetSingelValue()
        {
            // Always reports 2, whatever the device.
            return 2;
        }

        public static void ReceiveNetWorkType(string str)
        {
            // Stores the given string as nm unchanged, with none of the mapping GetNetWorkType
            // applies.
            nm = str;
        }

        /// <summary>
        /// 获取IPAddress
        /// </summary>
        /// <returns></returns>
        public static void GetIPAddress()
        {
            // Uses Unity's reported address first. Only when that is null or empty does it ask DNS
            // for the local host and take the first address returned, which can be of either
            // address family.
            ip = Network.player.ipAddress;
            if (ip == null || ip == string.Empty)
            {
                try
                {
                    string hostName = System.Net.Dns.GetHostName();
                    if (hostName != null)
                    {
                        System.Net.IPAddress[] ipAddresses = System.Net.Dns.GetHostAddresses(hostName);
                        if (ipAddresses.Length > 0)
                        {
                            ip = ipAddresses[0].ToString();
                        }
                    }
                    else
                    {
                        ip = string.Empty;
                    }
                }
                catch (Exception e)
                {
                    // Any DNS failure leaves ip empty and logs the message instead of throwing to
                    // the caller.
                    ip = string.Empty;
                    Zero.ZeroEngine.Base.Logger.Error("GetIPAddress error={0}", e.Message);
                }
            }
        }

        public static void StartPopMessage(int waitVigourTime, bool[] setMsgs)
        {
        }

        public static void GetProcessInfo()
        {
        }

        public static void bugAlert(string bugMsg)
        {
        }

        public static int restartGame(long delayTime)
        {
            // Passes through whatever JavaMrg's restartGame returns.
            return Game.DeviceDep.Java.JavaMrg.getInstance().restartGame(delayTime);
        }

        /// <summary>
        /// 开始聊天
        /// </summary>
        /// <returns></returns>
        public static void StartTalk(PhoneUtilDefine.MsgCallBack callback)
        {
            // Wraps the string callback in an untyped one. The first argument is cast with as, so
            // a non-string value reaches callback as null.
            PhoneUtilDefine.CommonCallBack javaCallback = delegate(object[] args)
                {
                    callback(args[0] as string);
                };
            Game.DeviceDep.Java.JavaMrg.getInstance().startTalk(javaCallback);
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        /// <returns></returns>
        public static void StopTalk()
        {
           // Forwards to the Java side by method name through JavaMrg.Call; PlayTalk and SetVolume
           // do the same with one argument.
           Game.DeviceDep.Java.JavaMrg.getInstance().Call("StopPlay");
        }

        public static void EndTalk(string str)
        {
        }

        /// <summary>
        /// 播放语音聊天
        /// </summary>
        /// <param name="talkpath">语音的本地路径</param>
        /// <returns></returns>
        public static void PlayTalk(string talkpath)
        {
            Game.DeviceDep.Java.JavaMrg.getInstance().Call("play", talkpath);
        }

        /// <summary>
        /// 设置音量
        /// </summary>
        /// <returns></returns>
        public static void SetVolume(float valume)
        {
            Game.DeviceDep.Java.JavaMrg.getInstance().Call("SetVolume", valume);
        }

        /// <summary>
        /// 获取内存
        /// PVD：Private Dirty Memory，指的是每一内存方面没有与其他进程共享的内存大小与实际使用内存
        /// </summary>
        /// <returns></returns>
        public static string GetUsedMem()
        {

            string memsize = "0";

            //android
            memsize = ((Game.DeviceDep.Java.JavaMrg.getInstance().GetTotalPrivateDirtyMem())/1024).ToString();

            return memsize;
        }
    }
}
