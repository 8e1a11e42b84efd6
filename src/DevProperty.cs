/*
 * Exposes device hardware queries (CPU frequencies, CPU name, free memory) by forwarding a method
 * name and arguments to the Android activity through Unity's Java bridge. The abstract base turns
 * each query into a named call; integer results come back as strings and are parsed. AndroidPro
 * supplies the bridge by resolving the current activity lazily and running the call on it.
 */
using UnityEngine;

/// <summary>
/// 平台依赖访问Native或Java层的功能
/// </summary>
public abstract class DevProperty
{
    private static DevProperty _instance = null;

    /// <summary>
    /// The getter constructs an AndroidPro on first access and hands back that same object
    /// afterwards; no other subclass is created here, whatever the platform.
    /// </summary>
    public static DevProperty instance
    {
        get
        {
            if (_instance == null)
            {
				_instance = new AndroidPro();
            }
            return _instance;
        }
    }


    public abstract void call(string FunName, params object[] args);

    public abstract ReturnType call<ReturnType>(string FunName, params object[] args);

    /// <summary>
    /// The Java side must answer with a decimal integer string. int.Parse throws FormatException on
    /// any other text and ArgumentNullException when the call yields null.
    /// </summary>
    private int GetCallBackVal(string FunName)
    {
        return int.Parse(call<string>(FunName));
    }

    /// <summary>
    /// 获取CPU当前频率
    /// 返回单位为kHz
    /// </summary>
    public virtual int GetCurCpuFreq()
    {
        return GetCallBackVal("GetCurCpuFreq");
    }

    /// <summary>
    /// 获取CPU的最低频率
    /// 返回单位为kHz
    /// </summary>
    public virtual int GetMinCpuFreq()
    {
        return GetCallBackVal("GetMinCpuFreq");
    }

    /// <summary>
    /// 获取CPU的最高频率
    /// 返回单位为kHz
    /// </summary>
    public virtual int GetMaxCpuFreq()
    {
        return GetCallBackVal("GetMaxCpuFreq");
    }

    /// <summary>
    /// 获取Cpu名称
    /// </summary>
    public virtual string GetCpuName()
    {
        return call<string>("GetCpuName");
    }


    /// <summary>
    /// 返回设备可用内存
    /// </summary>
    public virtual int GetFreeMem()
    {
        return GetCallBackVal("GetFreeMem");
    }

}


public class AndroidPro : DevProperty
{
    private AndroidJavaObject _jo = null;

    /// <summary>
    /// Fetches the static currentActivity field of UnityPlayer on first use. Any exception is
    /// swallowed and _jo stays null, so the lookup is tried again on the next access.
    /// </summary>
    AndroidJavaObject jo
    {
        get
        {
            if(_jo == null)
            {
                try
                {
                    
                    _jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                }
                catch
                {

                }
                
            }
            return _jo;
        }
    }


    public AndroidPro()
    {

    }



    public override void call(string FunName, params object[] args)
    {
        if (jo != null)
            jo.Call(FunName, args);
    }

    /// <summary>
    /// When no activity could be resolved, nothing is invoked and default(ReturnType) comes back,
    /// which is null for string results.
    /// </summary>
    public override ReturnType call<ReturnType>(string FunName, params object[] args)
    {
        if (jo != null)
            return jo.Call<ReturnType>(FunName, args);
        return default(ReturnType);
    }
}
